/*
 * Exposes the service and proxy address strings, both read-only.
 */
namespace FENLEVIA.Valsatra.Infrastructure
{
    public interface IZusProxyConfiguration
    {
        string ServiceUrl { get; }

        string ProxyUrl { get; }
    }
}
