/*
 * Fetches a UPP receipt as a string from the insurer over the ZLA session, selected by the query's
 * id and kind. Nothing is stored locally.
 */
using FENLEVIA.Valsatra;
using FENLEVIA.Valsatra.Session;
using FENLEVIA.Zwolnienia.API.Queries;
using FENLEVIA.Zwolnienia.Backend.Infrastructure;

namespace FENLEVIA.Zwolnienia.Backend.Handlers.Queries
{
    public class UppQueryExecutor : GenericZlaSessionAwareQueryExecutor<UppQuery, string>
    {
        public UppQueryExecutor(UppQuery query, IZlaSession zlaSession)
            : base(query, zlaSession)
        {
        }

        protected override string OnExecuting(UppQuery query)
        {
            return new UppProviderApi(_zlaSession).GetUpp(query.Id, query.Kind);
        }
    }
}
