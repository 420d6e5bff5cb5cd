/*
 * Contract for getting token caches: an empty one, one rebuilt from a stored token, or one from a
 * password login, plus the plain refresh that a cache calls once its token has expired.
 */
namespace EHR.Identity.Client
{
    using System.Threading.Tasks;
    using EHR.Identity.Client.Service;

    public interface IIdentityTokenRequestor
    {
        Task<IdentityTokenCache> CreateAnonymousTokenCache();

        Task<IdentityTokenCache> RecreateTokenCacheAsync(EhrApiAccessToken token, ITokenLifetimeHook hook = null);

        Task<IdentityTokenCache> RequestTokenAsync(string userName, string password, ITokenLifetimeHook hook = null);

        Task<EhrApiAccessToken> RefreshTokenAsync(string refreshToken);
    }
}
