/*
 * Base for API clients: it normalizes the base URL and hands out proxies that all share one token
 * cache.
 */
using System;

namespace EHR.Identity.Client.Service
{
    public abstract class BaseApiClient
    {
        private readonly IIdentityTokenCache _tokenCache;

        /// <summary>
        /// Leaves the cache null, so proxies from this client throw on any call that authenticates.
        /// </summary>
        public BaseApiClient()
        {
        }

        public BaseApiClient(IIdentityTokenCache tokenCache)
        {
            _tokenCache = tokenCache;
        }

        protected string ValidateBaseUrl(string baseUrl)
        {
            if (string.IsNullOrEmpty(baseUrl))
            {
                // An empty string counts as missing too, and the reported parameter name is
                // baseAddress.
                throw new ArgumentNullException("baseAddress");
            }

            if (!baseUrl.EndsWith("/"))
            {
                // "api" becomes "api/", so relative paths can be appended directly.
                baseUrl += "/";
            }

            return baseUrl;
        }

        protected AuthenticatingHttpProxy CreateHttpProxy()
        {
            return new AuthenticatingHttpProxy(_tokenCache);
        }
    }
}
