/*
 * Principal that holds its identity both as the base ClaimsPrincipal identity and as a typed
 * IUserIdentity property.
 */
using System.Security.Claims;

namespace FENLEVIA.Common.Security
{
	public class UserPrincipal : ClaimsPrincipal, IUserPrincipal
	{
		public UserPrincipal(IUserIdentity userIdentity)
			: base(userIdentity)
		{
			UserIdentity = userIdentity;
		}

		public IUserIdentity UserIdentity { get; private set; }
	}
}
