/*
 * Carries a login and password; Send returns void, so Success, which is false until set, is the
 * only place a result can go.
 */
namespace FENLEVIA.Zwolnienia.API.Commands
{
    public class LoginCommand : ICqrsCommand
    {
        public LoginCommand(string login, string pass)
        {
            Login = login;
            Password = pass;
        }

        public string Login { get;  }

        public string Password { get;  }

        public bool Success { get; set; }
    }
}
