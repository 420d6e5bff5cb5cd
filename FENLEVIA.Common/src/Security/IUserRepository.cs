/*
 * User lookup contract: by username, by id, or all users.
 */
using System.Collections.Generic;

namespace FENLEVIA.Common.Security
{
    public interface IUserRepository
    {
        User Find(string username);

        User FindById(string id);

        IEnumerable<User> GetAll();
    }
}
