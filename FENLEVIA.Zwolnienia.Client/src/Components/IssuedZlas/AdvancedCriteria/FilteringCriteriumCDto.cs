/*
 * Describes one filter condition as a criterium, a comparison operator and a string value, all set
 * once in the constructor. Dates and names alike are carried as strings.
 */
namespace FENLEVIA.Zwolnienia.Client.Components.IssuedZlas.AdvancedCriteria
{
    using Criterium;
    using FENLEVIA.Valsatra.Model.Enums;

    public class FilteringCriteriumCDto
    {
        public CriteriumCDto Criterium { get; }
        public FilterLogicalOperator Operator { get; }
        public string Value { get; }

        public FilteringCriteriumCDto(CriteriumCDto criterium, FilterLogicalOperator @operator, string value)
        {
            this.Criterium = criterium;
            Operator = @operator;
            Value = value;
        }
    }
}
