/*
 * Takes a login and yields UserDto, which pairs the user name with its certificate.
 */
using FENLEVIA.Zwolnienia.API.Presentation;

namespace FENLEVIA.Zwolnienia.API.Queries
{
    public class UserCertificateQuery : ICqrsQuery<UserDto>
    {
        public string Login { get; }

        public UserCertificateQuery(string login)
        {
            Login = login;
        }
    }
}
