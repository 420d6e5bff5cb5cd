/*
 * Invalidates the token of the current user, or of another user by id.
 */
namespace FENLEVIA.Common.Security
{
    public interface IUserTokenInvalidator
    {
        void InvalidateCurrentUserToken();

        void InvalidateOtherUserToken(string userId);
    }
}
