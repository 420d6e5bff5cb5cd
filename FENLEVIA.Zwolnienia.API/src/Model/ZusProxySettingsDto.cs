/*
 * Read-only pair returned by ZusProxySettingsQuery, holding the service URL and the proxy URL in
 * that constructor order.
 */
namespace FENLEVIA.Zwolnienia.API.Model
{
    public class ZusProxySettingsDto
    {
        public string ServiceUrl { get; }

        public string ProxyUrl { get; }

        public ZusProxySettingsDto(string serviceUrl, string proxyUrl)
        {
            ServiceUrl = serviceUrl;
            ProxyUrl = proxyUrl;
        }
    }
}
