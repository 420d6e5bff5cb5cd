/*
 * Query executor that passes the query's Person to the ZLA hints service over the shared session
 * and returns its compound patient suggestion unchanged; nothing is stored or filtered here.
 */
using FENLEVIA.Valsatra;
using FENLEVIA.Valsatra.Model;
using FENLEVIA.Valsatra.Session;
using FENLEVIA.Zwolnienia.API.Queries;
using FENLEVIA.Zwolnienia.Backend.Infrastructure;

namespace FENLEVIA.Zwolnienia.Backend.Handlers.Queries
{
    public class FindPatientQueryExecutor : GenericZlaSessionAwareQueryExecutor<FindPatientQuery, ZlaCompoundPatientSuggestionDto>
    {
        public FindPatientQueryExecutor(FindPatientQuery query, IZlaSession zlaSession)
            : base(query, zlaSession)
        {
        }

        protected override ZlaCompoundPatientSuggestionDto OnExecuting(FindPatientQuery query)
        {
            return new HintsApi(_zlaSession).GetCompoundPatient(query.Person);
        }
    }
}
