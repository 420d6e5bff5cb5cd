/*
 * Gets flat compound suggestions for issuing a ZLA to the person in the query from the insurer's
 * hints API. The call goes over the current ZLA session, and the array comes back unchanged.
 */
using FENLEVIA.Valsatra;
using FENLEVIA.Valsatra.Model;
using FENLEVIA.Valsatra.Session;
using FENLEVIA.Zwolnienia.API.Queries;
using FENLEVIA.Zwolnienia.Backend.Infrastructure;

namespace FENLEVIA.Zwolnienia.Backend.Handlers.Queries
{
    public class ZlaIssuingSuggestionsQueryExecutor : GenericZlaSessionAwareQueryExecutor<ZlaIssuingSuggestionsQuery, ZlaFlatSuggestionDto[]>
    {
        public ZlaIssuingSuggestionsQueryExecutor(ZlaIssuingSuggestionsQuery query, IZlaSession zlaSession)
            : base(query, zlaSession)
        {
        }

        protected override ZlaFlatSuggestionDto[] OnExecuting(ZlaIssuingSuggestionsQuery query)
        {
            return new HintsApi(_zlaSession).GetCompoundFlatSuggestions(query.Person);
        }
    }
}
