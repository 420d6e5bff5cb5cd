/*
 * Command handler passing the new proxy URL to IZusProxySettingsPersistor; BackendModule binds it
 * and IZusProxyConfiguration to one singleton, so readers of the proxy configuration see the
 * change.
 */
using FENLEVIA.Zwolnienia.API.Commands;
using FENLEVIA.Zwolnienia.Backend.Infrastructure;
using FENLEVIA.Zwolnienia.Backend.InnerServices;

namespace FENLEVIA.Zwolnienia.Backend.Handlers.Commands
{
    public class UpdateProxySettingsCommandHandler : GenericCommandHandler<UpdateProxySettingsCommand>
    {
        private readonly IZusProxySettingsPersistor _persistor;

        public UpdateProxySettingsCommandHandler(UpdateProxySettingsCommand command, IZusProxySettingsPersistor persistor)
            : base(command)
        {
            _persistor = persistor;
        }

        protected override void OnHandle(UpdateProxySettingsCommand command)
        {
            _persistor.UpdateProxyUrl(command.ProxyUrl);
        }
    }
}
