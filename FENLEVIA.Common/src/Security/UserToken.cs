/*
 * Pair of token id and user id, serialized as "id,userId" and parsed back only when splitting on
 * commas gives exactly two parts.
 */
namespace FENLEVIA.Common.Security
{
	public class UserToken
	{
		public string Id {get; private set;}
		public string UserId {get; private set;}

		internal UserToken(string id, string userId)
		{
			Id = id;
			UserId = userId;
		}

		public string Serialize()
		{
			return $"{Id},{UserId}";
		}

		public static UserToken? Parse(string? s)
		{
			if (s == null)
			{
				return null;
			}

			var parts = s.Split(',');
			if (parts.Length != 2)
			{
				return null;
			}

			return new UserToken(parts[0], parts[1]);
		}

		public bool IsTheSame(UserToken? token)
		{
			// A null argument matches only when both of this token's fields are null.
			return Id == token?.Id && UserId == token?.UserId;
		}
	}
}
