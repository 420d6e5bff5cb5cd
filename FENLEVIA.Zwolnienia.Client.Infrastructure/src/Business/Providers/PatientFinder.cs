/*
 * Looks up patient suggestions for an insured person by sending a FindPatientQuery through the
 * query gateway and returning its ZlaCompoundPatientSuggestionDto unchanged; the person is not
 * checked here.
 */
using FENLEVIA.Valsatra.Model;
using FENLEVIA.Valsatra.Model.Common;
using FENLEVIA.Zwolnienia.API.Cqrs;
using FENLEVIA.Zwolnienia.API.Queries;

namespace FENLEVIA.Zwolnienia.Client.Infrastructure.Business.Providers
{
    public class PatientFinder : IPatientFinder
    {
        private readonly IQueryGateway _queryGateway;

        public PatientFinder(IQueryGateway queryGateway)
        {
            _queryGateway = queryGateway;
        }

        public ZlaCompoundPatientSuggestionDto Get(ZusInsuredPerson person)
        {
            return _queryGateway.Get<FindPatientQuery, ZlaCompoundPatientSuggestionDto>(new FindPatientQuery(person));
        }
    }
}
