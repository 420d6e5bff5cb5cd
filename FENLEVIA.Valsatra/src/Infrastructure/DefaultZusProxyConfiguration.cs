/*
 * Exposes a fixed service endpoint through IZusProxyConfiguration and returns null for the proxy
 * address.
 */
namespace FENLEVIA.Valsatra.Infrastructure
{
    public class DefaultZusProxyConfiguration : IZusProxyConfiguration
    {
        public string ServiceUrl => "https://pue.zus.pl:8001/ws/zus.channel.gabinetoweV3:zla";

        public string ProxyUrl => null;
    }

}
