/*
 * Plain holder for a user's id and username, both settable strings.
 */
namespace FENLEVIA.Common.Security
{
    public class User
    {
        public string Id { get; set; }
        public string Username { get; set; }
    }
}
