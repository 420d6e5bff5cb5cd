/*
 * Saves the default login page setting by sending an UpdateDefaultLoginPageCommand through the
 * command gateway.
 */
using FENLEVIA.Zwolnienia.API.Cqrs;
using FENLEVIA.Zwolnienia.API.Commands;

namespace FENLEVIA.Zwolnienia.Client.Infrastructure.Business.Persistors
{
    public class DefaultLoginPagePersistor : IDefaultLoginPagePersistor
    {
        private readonly ICommandGateway _commandGateway;

        public DefaultLoginPagePersistor(ICommandGateway commandGateway)
        {
            _commandGateway = commandGateway;
        }

        public void SaveDefaultLogin(string defaultLogin)
        {
            // Null, empty or whitespace-only input is sent as null, so blank text never reaches
            // the command.
            _commandGateway.Send<UpdateDefaultLoginPageCommand>(new UpdateDefaultLoginPageCommand(string.IsNullOrWhiteSpace(defaultLogin) ? null : defaultLogin));
        }
    }
}
