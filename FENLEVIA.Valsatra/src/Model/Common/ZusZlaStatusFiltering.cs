/*
 * Models a ZLA status list filter as conditions of column, operator and string value, all joined
 * by a single conjunction operator; construction only stores the inputs.
 */
using FENLEVIA.Valsatra.Model.Enums;

namespace FENLEVIA.Valsatra.Model.Common
{
    public class ZusZlaStatusFiltering
    {
        /// <summary>
        /// Warunki filtorwania
        /// </summary>
        public ZusZlaStatusFilteringCondition[] Conditions { get; private set; }

        /// <summary>
        /// Rodzaj operatora łącznego dla warunków
        /// </summary>
        public FilterLogicalConjuctionOperator Operator { get; private set; }

        /// <summary>
        /// Passing no conditions stores an empty array, while passing null explicitly stores null.
        /// </summary>
        public ZusZlaStatusFiltering(FilterLogicalConjuctionOperator @operator, params ZusZlaStatusFilteringCondition[] conditions)
        {
            this.Conditions = conditions;
            this.Operator = @operator;
        }
    }


    public class ZusZlaStatusFilteringCondition
    {
        /// <summary>
        /// Kolumna do filtrowania
        /// </summary>
        public ZlaStatusColumn Column { get; private set; }

        /// <summary>
        /// Operator logiczny
        /// </summary>
        public FilterLogicalOperator Operator { get; private set; }

        /// <summary>
        /// Wartość do porównania
        /// </summary>
        public string Value { get; private set; }

        /// <summary>
        /// Value is stored as text for every column; nothing here checks that it suits the chosen
        /// column or operator.
        /// </summary>
        public ZusZlaStatusFilteringCondition(ZlaStatusColumn column, FilterLogicalOperator @operator, string value)
        {
            this.Column = column;
            this.Operator = @operator;
            this.Value = value;
        }
    }
}
