/*
 * Carries only the proxy URL, one of the two values ZusProxySettingsDto holds.
 */
namespace FENLEVIA.Zwolnienia.API.Commands
{
    public class UpdateProxySettingsCommand : ICqrsCommand
    {
        public string ProxyUrl { get;  }

        public UpdateProxySettingsCommand(string proxyUrl)
        {
            ProxyUrl = proxyUrl;
        }
    }
}
