/*
 * Takes a login and yields UserSettingsDto, the same type SaveSettingsCommand carries.
 */
using FENLEVIA.Zwolnienia.API.Presentation;

namespace FENLEVIA.Zwolnienia.API.Queries
{
    public class UserSettingsQuery : ICqrsQuery<UserSettingsDto>
    {
        public string Login { get; }

        public UserSettingsQuery(string login)
        {
            Login = login;
        }
    }
}
