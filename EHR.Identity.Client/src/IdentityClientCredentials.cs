/*
 * Immutable values for the token endpoint. IdentityTokenRequestor joins Url directly with
 * connect/token, so Url needs a trailing slash; Scopes is sent only with password requests.
 */
namespace EHR.Identity.Client
{
    public class IdentityClientCredentials
    {
        public string Url { get; }

        public string ClientId { get; }

        public string ClientSecret { get; }

        public string Scopes { get; }

        public IdentityClientCredentials(string identityServerUrl, string clientId, string clientSecret, string scopes)
        {
            Url = identityServerUrl;
            ClientId = clientId;
            ClientSecret = clientSecret;
            Scopes = scopes;
        }
    }
}
