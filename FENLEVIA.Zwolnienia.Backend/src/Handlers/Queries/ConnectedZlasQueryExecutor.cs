/*
 * Query executor that asks the ZLA service, through HintsApi over the shared ZLA session, for the
 * ZLAs connected to the one identified by the query's series and number, returning them as an
 * array.
 */
using FENLEVIA.Valsatra;
using FENLEVIA.Valsatra.Model;
using FENLEVIA.Valsatra.Session;
using FENLEVIA.Zwolnienia.API.Queries;
using FENLEVIA.Zwolnienia.Backend.Infrastructure;

namespace FENLEVIA.Zwolnienia.Backend.Handlers.Queries
{
    public class ConnectedZlasQueryExecutor : GenericZlaSessionAwareQueryExecutor<ConnectedZlasQuery, ZusConnectedZlaDto[]>
    {
        public ConnectedZlasQueryExecutor(ConnectedZlasQuery query, IZlaSession zlaSession)
            : base(query, zlaSession)
        {
        }

        /// <summary>
        /// The ZLA library's call takes the number before the series.
        /// </summary>
        protected override ZusConnectedZlaDto[] OnExecuting(ConnectedZlasQuery query)
        {
            return new HintsApi(_zlaSession).GetConnectedZla(query.Id.Number, query.Id.Serie);
        }
    }
}
