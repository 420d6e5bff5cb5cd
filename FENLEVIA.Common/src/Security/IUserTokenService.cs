namespace FENLEVIA.Common.Security
{
    public interface IUserTokenService
    {
        /// <summary>
        /// Issues new token for user.
        /// </summary>
        UserToken Issue(string userId);

        /// <summary>
        /// Checks if token is valid
        /// </summary>
        bool Validate(UserToken token);

        /// <summary>
        /// Invalidates token
        /// </summary>
        void Invalidate(string userId);
    }
}
