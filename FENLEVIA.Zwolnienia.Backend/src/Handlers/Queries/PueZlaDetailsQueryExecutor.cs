/*
 * Fetches one current ZLA by id from the insurer's provider API over the ZLA session, passing the
 * query's context along unchanged. It returns the full KedZla document model, not a DTO.
 */
using FENLEVIA.Valsatra;
using FENLEVIA.Valsatra.Model.Documents;
using FENLEVIA.Valsatra.Session;
using FENLEVIA.Zwolnienia.API.Queries;
using FENLEVIA.Zwolnienia.Backend.Infrastructure;

namespace FENLEVIA.Zwolnienia.Backend.Handlers.Queries
{
    public class PueZlaDetailsQueryExecutor : GenericZlaSessionAwareQueryExecutor<PueZlaDetailsQuery, KedZla>
    {
        public PueZlaDetailsQueryExecutor(PueZlaDetailsQuery query, IZlaSession zlaSession)
            : base(query, zlaSession)
        {
        }

        protected override KedZla OnExecuting(PueZlaDetailsQuery query)
        {
            return new ZlaProviderApi(_zlaSession).GetPUECurrentZlaDetails(query.Id, query.Context);
        }
    }
}
