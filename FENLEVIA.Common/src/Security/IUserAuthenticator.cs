namespace FENLEVIA.Common.Security
{
    public interface IUserAuthenticator
    {
        /// <summary>
        /// Returns Token if successful
        /// </summary>
        UserToken Authenticate(string username, string password);

        /// <summary>
        /// Service-key counterpart of password login.
        /// </summary>
        UserToken AuthenticateWithServiceKey(string serviceKey);
    }
}
