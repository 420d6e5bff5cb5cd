/*
 * Describes a disease-list filter as a set of column, operator and value conditions joined by one
 * conjunction operator; the classes only store what the caller passes and do no checking.
 */
using FENLEVIA.Valsatra.Model.Enums;

namespace FENLEVIA.Valsatra.Model.Common
{
    public class ZusDiseaseFiltering
    {
        /// <summary>
        /// Warunki filtorwania
        /// </summary>
        public ZusDiseaseFilteringCondition[] Conditions { get; private set; }

        /// <summary>
        /// Rodzaj operatora łącznego dla warunków
        /// </summary>
        public FilterLogicalConjuctionOperator Operator { get; private set; }

        /// <summary>
        /// With no conditions passed, params gives an empty array; passing null explicitly leaves
        /// Conditions null.
        /// </summary>
        public ZusDiseaseFiltering(FilterLogicalConjuctionOperator @operator, params ZusDiseaseFilteringCondition[] conditions)
        {
            this.Conditions = conditions;
            this.Operator = @operator;
        }
    }


    public class ZusDiseaseFilteringCondition
    {
        /// <summary>
        /// Kolumna do filtrowania
        /// </summary>
        public DiseaseColumn Column { get; private set; }

        /// <summary>
        /// Operator logiczny
        /// </summary>
        public FilterLogicalOperator Operator { get; private set; }

        /// <summary>
        /// Wartość do porównania
        /// </summary>
        public string Value { get; private set; }

        /// <summary>
        /// Value stays a string whatever the column, so any conversion to the column's type happens
        /// where the condition is read.
        /// </summary>
        public ZusDiseaseFilteringCondition(DiseaseColumn column, FilterLogicalOperator @operator, string value)
        {
            this.Column = column;
            this.Operator = @operator;
            this.Value = value;
        }
    }
}
