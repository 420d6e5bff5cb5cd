/*
 * Holds one bearer token, its refresh token and the UTC expiry stamped at issue. It is marked
 * serializable, and RecreateTokenCacheAsync accepts such a token to rebuild a cache.
 */
namespace EHR.Identity.Client
{
    using System;

    [Serializable]
    public class EhrApiAccessToken
    {
        public string AccessToken { get; set; }

        public string RefreshToken { get; set; }

        public DateTime ExpirationDate { get; set; }

        public EhrApiAccessToken(string accessToken, string refreshToken, DateTime expirationDate)
        {
            AccessToken = accessToken;
            RefreshToken = refreshToken;
            ExpirationDate = expirationDate;
        }
    }
}
