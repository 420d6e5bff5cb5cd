/*
 * Supplies the current user's id as a string.
 */
namespace FENLEVIA.Common.Security
{
    public interface ICurrentUserIdProvider
    {
        string CurrentUserId { get; }
    }
}
