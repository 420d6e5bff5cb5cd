/*
 * Checks a login and password by sending a ValidateMpCredentialsQuery through the query gateway
 * and returning its boolean answer synchronously.
 */
using FENLEVIA.Zwolnienia.API.Cqrs;
using FENLEVIA.Zwolnienia.API.Queries;

namespace FENLEVIA.Zwolnienia.Client.Infrastructure.Business
{
    public class MpAccountValidator : IMpAccountValidator
    {
        private readonly IQueryGateway _queryGateway;

        public MpAccountValidator(IQueryGateway queryGateway)
        {
            _queryGateway = queryGateway;
        }
        public bool Validate(string login, string password)
        {
            // Nothing is caught here, so gateway exceptions reach the caller.
            return _queryGateway.Get<ValidateMpCredentialsQuery, bool>(new ValidateMpCredentialsQuery(login, password));
        }
    }
}
