/*
 * Asks the insurer whether each listed ZLA can be cancelled. The query's series and number pairs
 * are mapped to identifiers and sent in a single claims API call.
 */
using System.Linq;
using FENLEVIA.Valsatra;
using FENLEVIA.Valsatra.Model;
using FENLEVIA.Valsatra.Model.Documents.DocumentEntities;
using FENLEVIA.Valsatra.Session;
using FENLEVIA.Zwolnienia.API.Queries;
using FENLEVIA.Zwolnienia.Backend.Infrastructure;

namespace FENLEVIA.Zwolnienia.Backend.Handlers.Queries
{
    public class ZlaCancellationPossibilityQueryExecutor : GenericZlaSessionAwareQueryExecutor<ZlaCancellationPossibilityQuery, ZusCancellationPossibilityDto[]>
    {
        public ZlaCancellationPossibilityQueryExecutor(ZlaCancellationPossibilityQuery query, IZlaSession zlaSession)
            : base(query, zlaSession)
        {
        }

        protected override ZusCancellationPossibilityDto[] OnExecuting(ZlaCancellationPossibilityQuery query)
        {
            // The mapping keeps the query's order and any duplicates, and ToArray evaluates it
            // before the call is made.
            var ids = query.Ids.Select(id => new KedZlaIdentifier(id.Serie, id.Number)).ToArray();

            return new ClaimsApi(_zlaSession).CheckCancellationPossibility(ids);
        }
    }
}
