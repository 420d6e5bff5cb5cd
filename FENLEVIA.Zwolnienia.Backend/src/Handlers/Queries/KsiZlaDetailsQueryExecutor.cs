/*
 * Fetches the details of one processed ZLA by its id from the insurer's provider API, over the
 * session held by the base class. The query's context is passed along unchanged.
 */
using FENLEVIA.Valsatra;
using FENLEVIA.Valsatra.Model;
using FENLEVIA.Valsatra.Session;
using FENLEVIA.Zwolnienia.API.Queries;
using FENLEVIA.Zwolnienia.Backend.Infrastructure;

namespace FENLEVIA.Zwolnienia.Backend.Handlers.Queries
{
    public class KsiZlaDetailsQueryExecutor : GenericZlaSessionAwareQueryExecutor<KsiZlaDetailsQuery, ProcessedZlaDto>
    {
        public KsiZlaDetailsQueryExecutor(KsiZlaDetailsQuery query, IZlaSession zlaSession)
            : base(query, zlaSession)
        {
        }

        protected override ProcessedZlaDto OnExecuting(KsiZlaDetailsQuery query)
        {
            // A new provider API wraps the session on each call, and nothing is kept between
            // executions.
            return new ZlaProviderApi(_zlaSession).GetKSIProcessedZlaDetails(query.Id, query.Context);
        }
    }
}
