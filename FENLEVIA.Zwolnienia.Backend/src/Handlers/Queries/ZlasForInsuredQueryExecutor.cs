/*
 * Lists the ZLAs of the insured person named in the query, page by page, from the insurer's
 * provider API over the ZLA session. Unlike the physician lists, no workplace from local settings
 * narrows the results.
 */
using FENLEVIA.Valsatra;
using FENLEVIA.Valsatra.Model;
using FENLEVIA.Valsatra.Session;
using FENLEVIA.Zwolnienia.API.Queries;
using FENLEVIA.Zwolnienia.Backend.Infrastructure;

namespace FENLEVIA.Zwolnienia.Backend.Handlers.Queries
{
    public class ZlasForInsuredQueryExecutor : GenericZlaSessionAwareQueryExecutor<ZlasForInsuredQuery, ZlaPaginatedResultDto<ZlaDto>>
    {
        public ZlasForInsuredQueryExecutor(ZlasForInsuredQuery query, IZlaSession zlaSession)
            : base(query, zlaSession)
        {
        }

        protected override ZlaPaginatedResultDto<ZlaDto> OnExecuting(ZlasForInsuredQuery query)
        {
            return new ZlaProviderApi(_zlaSession).GetZlaForInsured(query.Person, query.Pagination, query.Context);
        }
    }
}
