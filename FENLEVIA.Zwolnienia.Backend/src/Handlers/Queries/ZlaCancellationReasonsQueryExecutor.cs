/*
 * Returns the cancellation reasons offered by the insurer's hints API for the current ZLA session.
 * No field of the query is used, and nothing is cached locally.
 */
using FENLEVIA.Valsatra;
using FENLEVIA.Valsatra.Model;
using FENLEVIA.Valsatra.Session;
using FENLEVIA.Zwolnienia.API.Queries;
using FENLEVIA.Zwolnienia.Backend.Infrastructure;

namespace FENLEVIA.Zwolnienia.Backend.Handlers.Queries
{
    public class ZlaCancellationReasonsQueryExecutor : GenericZlaSessionAwareQueryExecutor<ZlaCancellationReasonsQuery, ZusCancellationReasonDto[]>
    {
        public ZlaCancellationReasonsQueryExecutor(ZlaCancellationReasonsQuery query, IZlaSession zlaSession)
            : base(query, zlaSession)
        {
        }

        protected override ZusCancellationReasonDto[] OnExecuting(ZlaCancellationReasonsQuery query)
        {
            return new HintsApi(_zlaSession).GetCancellationReasons();
        }
    }
}
