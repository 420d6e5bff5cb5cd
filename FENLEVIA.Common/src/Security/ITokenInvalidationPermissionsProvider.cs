/*
 * Checks whether one user id may invalidate the token of another user id; returns nothing.
 */
namespace FENLEVIA.Common.Security
{
    public interface ITokenInvalidationPermissionsProvider
    {
        void AssertCanInvalidateToken(string userId, string tokenUserId);
    }
}
