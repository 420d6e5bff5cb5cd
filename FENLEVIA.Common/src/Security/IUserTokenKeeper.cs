/*
 * Stores one UserToken, replaced by Set and removed by Clear.
 */
using System.Security.Claims;

namespace FENLEVIA.Common.Security
{
    public interface IUserTokenKeeper
    {
        UserToken Token { get; }

        void Set(UserToken token);

        void Clear();
    }
}
