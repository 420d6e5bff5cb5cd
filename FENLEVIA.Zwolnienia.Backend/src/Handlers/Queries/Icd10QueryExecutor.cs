/*
 * Query executor that builds one paginated, sorted and filtered disease-code request for HintsApi
 * from the query's search text and returns the service's page as it comes.
 */
using FENLEVIA.Valsatra;
using FENLEVIA.Valsatra.Model;
using FENLEVIA.Valsatra.Model.Common;
using FENLEVIA.Valsatra.Model.Enums;
using FENLEVIA.Valsatra.Session;
using FENLEVIA.Zwolnienia.API.Queries;
using FENLEVIA.Zwolnienia.Backend.Infrastructure;

namespace FENLEVIA.Zwolnienia.Backend.Handlers.Queries
{
    /// <summary>
    /// The first page of ICD-10 codes starting with the search text, in code order.
    /// </summary>
    public class Icd10QueryExecutor : GenericZlaSessionAwareQueryExecutor<Icd10Query, ZlaPaginatedResultDto<ZusStatisticalDiseaseCodeDto>>
    {
        /// <summary>
        /// Caps the result at 20 codes; only page 0 is requested, so with search text "J" just the
        /// 20 lowest codes beginning with J come back, however many match.
        /// </summary>
        private const int _pageSize = 20;

        public Icd10QueryExecutor(Icd10Query query, IZlaSession zlaSession)
            : base(query, zlaSession)
        {
        }

        protected override ZlaPaginatedResultDto<ZusStatisticalDiseaseCodeDto> OnExecuting(Icd10Query query)
        {
            // The filter holds a single StartsWith condition joined with And; the search text is
            // passed on as is, so what an empty or null text matches is up to the service.
            return new HintsApi(_zlaSession).GetDiseaseCode(
                new ZusPagination(0, _pageSize),
                new ZusDiseaseSorting(new ZusDiseaseSortingCondition(DiseaseColumn.StatisticalDiseaseCode, SortingDirection.Ascending)),
                new ZusDiseaseFiltering(FilterLogicalConjuctionOperator.And,
                    new ZusDiseaseFilteringCondition(DiseaseColumn.StatisticalDiseaseCode, FilterLogicalOperator.StartsWith, query.SearchText)));
        }
    }
}
