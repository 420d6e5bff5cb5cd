/*
 * Contract for login by credentials or service key, for logout, and for ending a given user's
 * session by id.
 */
namespace FENLEVIA.Common.Security
{
    public interface ILoginService
    {
        string Login(string username, string password);

        string LoginWithServiceKey(string serviceKey);

        void Logout();

        void KickOut(string userId);
    }
}
