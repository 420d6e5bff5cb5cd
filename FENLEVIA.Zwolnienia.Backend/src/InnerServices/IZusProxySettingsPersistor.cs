namespace FENLEVIA.Zwolnienia.Backend.InnerServices
{
    /// <summary>
    /// The insurer's service and proxy addresses in use; only the proxy address can be changed.
    /// </summary>
    public interface IZusProxySettingsPersistor
    {
        string ServiceUrl { get; }

        string ProxyUrl { get; }

        void UpdateProxyUrl(string proxyUrl);
    }
}
