/*
 * Creates clients of the generated proxy type from a configured service URL and proxy URL, falling
 * back to a default configuration when none is injected. Each Create call builds a new client.
 */
using FENLEVIA.Valsatra.GeneratedProxies._2019_09_20;

namespace FENLEVIA.Valsatra.Infrastructure
{
    public class ZusProxyProvider : IZusProxyProvider
    {
        private readonly IZusProxyConfiguration _proxyConfiguration;

        public ZusProxyProvider(IZusProxyConfiguration proxyConfiguration = null)
        {
            _proxyConfiguration = proxyConfiguration ?? new DefaultZusProxyConfiguration();
        }

        public zuschannelgabinetowezla Create()
        {
            return new zuschannelgabinetowezla(
                _proxyConfiguration.ServiceUrl,
                _proxyConfiguration.ProxyUrl);
        }
    }
}
