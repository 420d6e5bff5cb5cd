/*
 * Groups single filter criteria under one conjunction operator that says how they combine. The
 * params array is stored as passed, and a call with no criteria stores an empty array.
 */
namespace FENLEVIA.Zwolnienia.Client.Components.IssuedZlas.AdvancedCriteria
{
    using FENLEVIA.Valsatra.Model.Enums;


    public class FilteringCriteriaCDto
    {
        public FilteringCriteriumCDto[] Criteria { get; }
        public FilterLogicalConjuctionOperator ConjunctionOperator { get; }

        public FilteringCriteriaCDto(FilterLogicalConjuctionOperator conjunctionOperator, params FilteringCriteriumCDto[] criteria)
        {
            ConjunctionOperator = conjunctionOperator;
            Criteria = criteria;
        }
    }
}
