using EHR.Identity.Client;
using EHR.Identity.Client.Exceptions;
using FENLEVIA.Zwolnienia.API.Queries;
using FENLEVIA.Zwolnienia.Backend.Infrastructure;

namespace FENLEVIA.Zwolnienia.Backend.Vendor
{
    /// <summary>
    /// The credentials are valid when the identity server issues a token for them.
    /// </summary>
    public class ValidateMpCredentialsQueryExecutor : GenericQueryExecutor<ValidateMpCredentialsQuery, bool>
    {
        private readonly IIdentityTokenRequestor _tokenRequestor;

        public ValidateMpCredentialsQueryExecutor(ValidateMpCredentialsQuery query, IIdentityTokenRequestor tokenRequestor)
            : base(query)
        {
            _tokenRequestor = tokenRequestor;
        }

        protected override bool OnExecuting(ValidateMpCredentialsQuery query)
        {
            try
            {
                // Blocks on the async request because OnExecuting is synchronous; the token itself
                // is discarded, since only its issue matters.
                _tokenRequestor.RequestTokenAsync(query.Username, query.Password).GetAwaiter().GetResult();
                return true;
            }
            catch (EhrTokenNotIssuedException)
            {
                // Only a refused token means invalid credentials; any other exception, such as a
                // connection failure, propagates instead of returning false.
                return false;
            }
        }
    }
}
