/*
 * Invalidates tokens through the token service, keyed by user id. The current user's token is
 * invalidated directly; another user's token is invalidated only after the permissions provider
 * checks that the current user may do so.
 */
namespace FENLEVIA.Common.Security
{
	public class UserTokenInvalidator : IUserTokenInvalidator
	{
		private readonly IUserTokenService _userTokenService;
		private readonly ICurrentUserIdProvider _currentUserIdProvider;
		private readonly ITokenInvalidationPermissionsProvider _tokenInvalidationPermissionsProvider;

		public UserTokenInvalidator(IUserTokenService userTokenService, ICurrentUserIdProvider currentUserIdProvider, ITokenInvalidationPermissionsProvider tokenInvalidationPermissionsProvider)
		{
			_userTokenService = userTokenService;
			_currentUserIdProvider = currentUserIdProvider;
			_tokenInvalidationPermissionsProvider = tokenInvalidationPermissionsProvider;
		}

		public void InvalidateCurrentUserToken()
		{
			_userTokenService.Invalidate(_currentUserIdProvider.CurrentUserId);
		}

		public void InvalidateOtherUserToken(string userId)
		{
			// The check runs first, so if it throws, no token is invalidated.
			_tokenInvalidationPermissionsProvider.AssertCanInvalidateToken(_currentUserIdProvider.CurrentUserId, userId);
			_userTokenService.Invalidate(userId);
		}
	}
}
