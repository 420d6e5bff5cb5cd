/*
 * Read-only result of DefaultLoginQuery that holds one login value.
 */
namespace FENLEVIA.Zwolnienia.API.Model
{
    public class DefaultLoginPageDto
    {
        public string Login { get; }

        public DefaultLoginPageDto(string login)
        {
            Login = login;
        }
    }
}
