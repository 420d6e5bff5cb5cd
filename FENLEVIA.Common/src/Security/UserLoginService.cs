/*
 * Both login paths authenticate, put the resulting token into the token keeper and return its user
 * id. Logout invalidates the current user's token and then clears the keeper, while KickOut only
 * invalidates another user's token through the permission-checked invalidator.
 */
namespace FENLEVIA.Common.Security
{
	public class UserLoginService : ILoginService
	{
		private readonly IUserTokenKeeper _userTokenKeeper;
		private readonly IUserAuthenticator _authenticator;
		private readonly IUserTokenInvalidator _userTokenInvalidator;

		public UserLoginService(IUserTokenKeeper userTokenKeeper, IUserAuthenticator authenticator, IUserTokenInvalidator userTokenInvalidator)
		{
			_userTokenKeeper = userTokenKeeper;
			_authenticator = authenticator;
			_userTokenInvalidator = userTokenInvalidator;
		}


		public string Login(string username, string password)
		{
			// If authentication throws, the keeper keeps whatever token it held.
			var token = _authenticator.Authenticate(username, password);
			_userTokenKeeper.Set(token);
			return token.UserId;
		}

		public string LoginWithServiceKey(string serviceKey)
		{
			var token = _authenticator.AuthenticateWithServiceKey(serviceKey);
			_userTokenKeeper.Set(token);
			return token.UserId;
		}

		private string Token(UserToken token)
		{
			_userTokenKeeper.Set(token);
			return token.UserId;
		}
		public void Logout()
		{
			// If invalidation throws, the keeper is not cleared.
			_userTokenInvalidator.InvalidateCurrentUserToken();
			_userTokenKeeper.Clear();
		}

		public void KickOut(string userId)
		{
			_userTokenInvalidator.InvalidateOtherUserToken(userId);
		}
	}
}
