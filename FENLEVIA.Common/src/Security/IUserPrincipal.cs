using System.Collections.Generic;
using System.Security.Claims;
using System.Security.Principal;

namespace FENLEVIA.Common.Security
{
    /// <summary>
    /// Principal contract that exposes the typed identity and its claims in addition to IPrincipal
    /// members.
    /// </summary>
    public interface IUserPrincipal : IPrincipal
    {
        IUserIdentity UserIdentity { get; }

        IEnumerable<Claim> Claims { get; }
    }
}
