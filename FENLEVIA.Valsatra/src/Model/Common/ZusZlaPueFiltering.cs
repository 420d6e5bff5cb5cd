/*
 * Carries a ZLA PUE list filter: an array of column, operator and text-value conditions combined
 * by one conjunction operator, stored without any checks.
 */
using FENLEVIA.Valsatra.Model.Enums;

namespace FENLEVIA.Valsatra.Model.Common
{
    public class ZusZlaPueFiltering
    {
        /// <summary>
        /// Warunki filtorwania
        /// </summary>
        public ZusZlaPueFilteringCondition[] Conditions { get; private set; }

        /// <summary>
        /// Rodzaj operatora łącznego dla warunków
        /// </summary>
        public FilterLogicalConjuctionOperator Operator { get; private set; }

        /// <summary>
        /// No conditions gives an empty array through params; an explicit null is kept as null.
        /// </summary>
        public ZusZlaPueFiltering(FilterLogicalConjuctionOperator @operator, params ZusZlaPueFilteringCondition[] conditions)
        {
            this.Conditions = conditions;
            this.Operator = @operator;
        }
    }


    public class ZusZlaPueFilteringCondition
    {
        /// <summary>
        /// Kolumna do filtrowania
        /// </summary>
        public ZlaPueColumn Column { get; private set; }

        /// <summary>
        /// Operator logiczny
        /// </summary>
        public FilterLogicalOperator Operator { get; private set; }

        /// <summary>
        /// Wartość do porównania
        /// </summary>
        public string Value { get; private set; }

        /// <summary>
        /// Value is held as a string for any column, so parsing it to the column's type is done by
        /// the code that applies the filter.
        /// </summary>
        public ZusZlaPueFilteringCondition(ZlaPueColumn column, FilterLogicalOperator @operator, string value)
        {
            this.Column = column;
            this.Operator = @operator;
            this.Value = value;
        }
    }
}
