/*
 * Immutable bundle of the pagination, filtering and sorting chosen on screen, handed to a source
 * definition's Get, which converts the last two and passes pagination straight through.
 */
using FENLEVIA.Valsatra.Model.Common;
using FENLEVIA.Zwolnienia.Client.Components.IssuedZlas.AdvancedCriteria;

namespace FENLEVIA.Zwolnienia.Client.Components.IssuedZlas.SourcePicker.Source
{
    public class SourceCriteriasCDto
    {
        public ZusPagination Pagination { get; }
        public FilteringCriteriaCDto Filtering { get; }
        /// <summary>
        /// May be null; both source definitions then send no sorting.
        /// </summary>
        public SortingCriteriumCDto[] Sorting { get; }

        public SourceCriteriasCDto(ZusPagination pagination,
            FilteringCriteriaCDto filtering, SortingCriteriumCDto[] sorting)
        {
            Pagination = pagination;
            Filtering = filtering;
            Sorting = sorting;
        }
    }
}
