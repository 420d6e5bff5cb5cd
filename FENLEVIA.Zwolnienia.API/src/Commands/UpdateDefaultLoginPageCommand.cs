/*
 * Carries one login value, the same field DefaultLoginPageDto exposes.
 */
namespace FENLEVIA.Zwolnienia.API.Commands
{
    public class UpdateDefaultLoginPageCommand : ICqrsCommand
    {
        public string Login { get; }

        public UpdateDefaultLoginPageCommand(string login)
        {
            Login = login;
        }
    }
}
