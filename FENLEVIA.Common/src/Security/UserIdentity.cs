/*
 * Claims identity that always reports itself authenticated and reads Name and Id from the
 * "username" and "id" claims.
 */
using System.Collections.Generic;
using System.Security.Claims;

namespace FENLEVIA.Common.Security
{
	public class UserIdentity : ClaimsIdentity, IUserIdentity
	{
		public UserIdentity(User user)
		{
			AddClaim(new Claim("username", user.Username));
			AddClaim(new Claim("id", user.Id));
		}

		/// <summary>
		/// The claims must include "username" and "id", or Name and Id throw, because FindFirst
		/// returns null.
		/// </summary>
		public UserIdentity(IEnumerable<Claim> claims)
		{
			AddClaims(claims);
		}

		public UserIdentity(User user, IEnumerable<Claim> claims)
			: this(user)
		{
			AddClaims(claims);
		}

		public override bool IsAuthenticated => true;
		public override string Name => FindFirst("username").Value;
		public string Id => FindFirst("id").Value;
		public string Display => Name;
	}
}
