/*
 * Callbacks invoked with each newly issued token and each successful refresh.
 */
namespace EHR.Identity.Client.Service
{
    public interface ITokenLifetimeHook
    {
        void OnTokenIssued(EhrApiAccessToken token);

        void OnTokenRefreshed(EhrApiAccessToken refreshedToken);
    }
}
