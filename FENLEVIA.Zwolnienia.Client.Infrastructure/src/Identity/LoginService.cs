using FENLEVIA.Zwolnienia.API.Commands;
using FENLEVIA.Zwolnienia.API.Cqrs;
using FENLEVIA.Zwolnienia.Client.Infrastructure.Session;

namespace FENLEVIA.Zwolnienia.Client.Infrastructure.Identity
{
    /// <summary>
    /// Sends the login to the back end; only an accepted login opens the session for that user.
    /// </summary>
    public class LoginService : ILoginService
    {
        private readonly ICommandGateway _commandGateway;
        private readonly ISession _session;

        public LoginService(ICommandGateway commandGateway, ISession session)
        {
            _commandGateway = commandGateway;
            _session = session;
        }

        public bool Login(string username, string password)
        {
            var command = new LoginCommand(username, password);
            _commandGateway.Send(command);
            if (!command.Success)
            {
                return false;
            }

            _session.CreateSession(new UserClaims(username));
            return true;
        }
    }
}
