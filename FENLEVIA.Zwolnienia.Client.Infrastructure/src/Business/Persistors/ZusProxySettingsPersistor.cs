/*
 * Saves the proxy address by sending an UpdateProxySettingsCommand through the command gateway.
 */
using FENLEVIA.Zwolnienia.API.Cqrs;
using FENLEVIA.Zwolnienia.API.Commands;

namespace FENLEVIA.Zwolnienia.Client.Infrastructure.Business.Persistors
{
    public class ZusProxySettingsPersistor : IZusProxySettingsPersistor
    {
        private readonly ICommandGateway _commandGateway;

        public ZusProxySettingsPersistor(ICommandGateway commandGateway)
        {
            _commandGateway = commandGateway;
        }

        public void Save(string proxyUrl)
        {
            // A null, empty or whitespace-only address is sent as null rather than as the blank
            // string.
            _commandGateway.Send<UpdateProxySettingsCommand>(new UpdateProxySettingsCommand(string.IsNullOrWhiteSpace(proxyUrl) ? null : proxyUrl));
        }
    }
}
