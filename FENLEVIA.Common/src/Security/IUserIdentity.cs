using System.Security.Principal;

namespace FENLEVIA.Common.Security
{
    /// <summary>
    /// Identity contract that adds a string Id to the standard IIdentity members.
    /// </summary>
    public interface IUserIdentity : IIdentity
    {
        string Id { get; }
    }
}
