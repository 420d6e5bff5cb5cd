/*
 * Keeps one access token and puts it on an HttpClient as a bearer header, refreshing through the
 * requestor once the UTC expiry has passed. The synchronous and asynchronous paths share
 * AccessToken. GetApiToken and GetApiTokenAsync check expiry, call their TryRefresh method, and
 * clear the token when the refresh fails; Authenticate and AuthenticateAsync then set whatever
 * they return. A successful refresh notifies the optional hook before AccessToken is replaced. The
 * constructor is internal, so other assemblies get instances only through IdentityTokenRequestor.
 */
namespace EHR.Identity.Client
{
    using System;
    using System.Net.Http;
    using System.Threading.Tasks;
    using EHR.Identity.Client.Service;
    using IdentityModel.Client;

    public class IdentityTokenCache: IIdentityTokenCache
    {
        private readonly IIdentityTokenRequestor _tokenRequestor;
        private readonly ITokenLifetimeHook _hook;

        public EhrApiAccessToken AccessToken { get; private set; }

        private readonly object _refreshmentLock = new object();

        internal IdentityTokenCache(EhrApiAccessToken token, IIdentityTokenRequestor tokenRequestor, ITokenLifetimeHook hook = null)
        {
            AccessToken = token;
            _tokenRequestor = tokenRequestor;
            _hook = hook;
        }

        #region Synchronous token providing mechanism

        public string GetApiToken()
        {
            // With a null AccessToken the lifted comparison is false, so an anonymous cache never
            // tries to refresh and keeps returning null.
            if (DateTime.UtcNow > AccessToken?.ExpirationDate)
            {
                if (!TryRefreshToken())
                {
                    // Once cleared, the token stays null: every later call skips the refresh and
                    // returns null.
                    AccessToken = null;
                }
            }

            return AccessToken?.AccessToken;
        }

        #endregion

        #region Assynchronous token providing mechanism

        public async Task<string> GetApiTokenAsync()
        {
            if (DateTime.UtcNow > AccessToken?.ExpirationDate)
            {
                if (!(await TryRefreshTokenAsync()))
                {
                    AccessToken = null;
                }
            }

            return AccessToken?.AccessToken;
        }

        #endregion

        #region Inner commands

        private bool TryRefreshToken()
        {
            lock (_refreshmentLock)
            {
                // Re-checked under the lock, so a thread that waited while another one refreshed
                // sees the new expiry and returns without sending a second request.
                if (DateTime.UtcNow < AccessToken?.ExpirationDate)
                {
                    return true;
                }
                
                EhrApiAccessToken refreshedToken;
                try
                {
                    // This blocks on the async request, so errors arrive wrapped in
                    // AggregateException. Only a wrapped EhrTokenNotIssuedException counts as a
                    // failed refresh; any other error propagates.
                    refreshedToken = _tokenRequestor.RefreshTokenAsync(AccessToken?.RefreshToken).Result;
                }
                catch (AggregateException e) when (e.InnerException is Exceptions.EhrTokenNotIssuedException)
                {
                    return false;
                }

                if (refreshedToken == null)
                {
                    return false;
                }

                // The hook runs before the swap, so if it throws, the expired token stays in
                // place.
                _hook?.OnTokenRefreshed(refreshedToken);

                AccessToken = refreshedToken;

                return true;
            }
        }

        /// <summary>
        /// There is no lock or re-check here, so concurrent async callers may each send their own
        /// refresh request.
        /// </summary>
        private async Task<bool> TryRefreshTokenAsync()
        {
            EhrApiAccessToken token;
            try
            {
                // Because the call is awaited, EhrTokenNotIssuedException arrives unwrapped and is
                // caught directly.
                token = await _tokenRequestor.RefreshTokenAsync(AccessToken?.RefreshToken);
            }
            catch (Exceptions.EhrTokenNotIssuedException)
            {
                return false;
            }

            if (token == null)
            {
                return false;
            }

            _hook?.OnTokenRefreshed(token);

            AccessToken = token;

            return true;
        }

        #endregion

        #region Authentication

        /// <summary>
        /// Authenticate http request with the token (synchronous version)
        /// </summary>
        /// <param name="client"></param>
        public void Authenticate(HttpClient client)
        {
            var token = GetApiToken();

            client.SetBearerToken(token);
        }

        /// <summary>
        /// Authenticate http request with the token (asynchronous version)
        /// </summary>
        /// <param name="client"></param>
        public async Task AuthenticateAsync(HttpClient client)
        {
            var token = await GetApiTokenAsync();

            client.SetBearerToken(token);
        }

        #endregion
    }
}
