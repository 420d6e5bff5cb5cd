/*
 * Talks to the identity server's token endpoint through IdentityModel's TokenClient and turns the
 * responses into EhrApiAccessToken values. Each request reads fresh credentials from the provider
 * and builds a new client. Password login and refresh both pass through ExtractTokenFromResponse,
 * which throws EhrTokenNotIssuedException when no access token comes back. The Create and Recreate
 * methods send nothing; they only wrap a token, or none, in an IdentityTokenCache bound back to
 * this requestor for later refreshes.
 */
namespace EHR.Identity.Client
{
    using System;
    using System.Threading.Tasks;
    using EHR.Identity.Client.Exceptions;
    using EHR.Identity.Client.Service;
    using IdentityModel.Client;
   
    /// <summary>
    /// Identity Token Requestor (handler)
    /// </summary>
    public class IdentityTokenRequestor : IIdentityTokenRequestor
    {
        #region Private fields

        private const string _tokenEndpoint = "connect/token";

        private readonly IIdentityCredentialsProvider _credentialsProvider;

        #endregion

        public IdentityTokenRequestor(IIdentityCredentialsProvider credentialsProvider)
        {
            _credentialsProvider = credentialsProvider;
        }

        public async Task<EhrApiAccessToken> RefreshTokenAsync(string refreshToken)
        {
            var credentials = _credentialsProvider.GetCredentials();

            // The address is plain concatenation. A Url ending in '/' yields .../connect/token,
            // while one without the slash fuses connect/token onto its last segment.
            var tokenClient = new TokenClient(new System.Net.Http.HttpClient(), new TokenClientOptions { Address = credentials.Url + _tokenEndpoint, ClientId = credentials.ClientId, ClientSecret = credentials.ClientSecret });
            var response = await tokenClient.RequestRefreshTokenAsync(refreshToken).ConfigureAwait(false);

            return ExtractTokenFromResponse(response);
        }
        
        public Task<IdentityTokenCache> CreateAnonymousTokenCache()
        {
            // The cache gets no token and no hook, so it hands out null and never refreshes.
            return Task.FromResult(new IdentityTokenCache(null, this));
        }

        public async Task<IdentityTokenCache> RequestTokenAsync(string userName, string password, ITokenLifetimeHook hook = null)
        {
            var credentials = _credentialsProvider.GetCredentials();

            var tokenClient = new TokenClient(new System.Net.Http.HttpClient(), new TokenClientOptions { Address = credentials.Url + _tokenEndpoint, ClientId = credentials.ClientId, ClientSecret = credentials.ClientSecret });
            var response = await tokenClient.RequestPasswordTokenAsync(userName, password, credentials.Scopes).ConfigureAwait(false);

            var token = ExtractTokenFromResponse(response);

            // The hook sees the new token before the cache exists, so if the hook throws, no cache
            // is returned.
            hook?.OnTokenIssued(token);

            var cache = new IdentityTokenCache(token, this, hook);
            return cache;
        }

        public Task<IdentityTokenCache> RecreateTokenCacheAsync(EhrApiAccessToken token, ITokenLifetimeHook hook = null)
        {
            // No request is made here; an expired token is refreshed through its RefreshToken on
            // first use.
            return Task.FromResult(new IdentityTokenCache(token, this, hook));
        }
        
        private EhrApiAccessToken ExtractTokenFromResponse(TokenResponse response)
        {
            if (response == null)
            {
                throw new EhrTokenNotIssuedException("Response not found");
            }

            if (response?.AccessToken == null)
            {
                throw new EhrTokenNotIssuedException("Access token is null");
            }

            // Expiry is stamped from UTC time at receipt. ExpiresIn 3600 gives now plus one hour,
            // and 0 makes the token expire at once, so its first use triggers a refresh.
            var expires = DateTime.UtcNow.AddSeconds(response.ExpiresIn);

            var token = new EhrApiAccessToken(response.AccessToken, response.RefreshToken, expires);

            return token;
        }
    }
}
