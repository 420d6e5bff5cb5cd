/*
 * Describes a filter over ZLA KSI columns as conditions, each a column, a comparison operator and
 * a text value, joined by one conjunction operator; nothing is validated on construction.
 */
using FENLEVIA.Valsatra.Model.Enums;

namespace FENLEVIA.Valsatra.Model.Common
{
    public class ZusZlaKsiFiltering
    {
        /// <summary>
        /// Warunki filtorwania
        /// </summary>
        public ZusZlaKsiFilteringCondition[] Conditions { get; private set; }

        /// <summary>
        /// Rodzaj operatora łącznego dla warunków
        /// </summary>
        public FilterLogicalConjuctionOperator Operator { get; private set; }

        /// <summary>
        /// An empty params call stores an empty array, while an explicit null stores null in
        /// Conditions.
        /// </summary>
        public ZusZlaKsiFiltering(FilterLogicalConjuctionOperator @operator, params ZusZlaKsiFilteringCondition[] conditions)
        {
            this.Conditions = conditions;
            this.Operator = @operator;
        }
    }


    public class ZusZlaKsiFilteringCondition
    {
        /// <summary>
        /// Kolumna do filtrowania
        /// </summary>
        public ZlaKsiColumn Column { get; private set; }

        /// <summary>
        /// Operator logiczny
        /// </summary>
        public FilterLogicalOperator Operator { get; private set; }

        /// <summary>
        /// Wartość do porównania
        /// </summary>
        public string Value { get; private set; }

        /// <summary>
        /// The value is kept as text for every column, so reading it as a date or number happens
        /// wherever the condition is consumed.
        /// </summary>
        public ZusZlaKsiFilteringCondition(ZlaKsiColumn column, FilterLogicalOperator @operator, string value)
        {
            this.Column = column;
            this.Operator = @operator;
            this.Value = value;
        }
    }
}
