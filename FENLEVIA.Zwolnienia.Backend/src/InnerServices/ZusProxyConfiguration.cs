/*
 * Holds the service and proxy URLs, reading them from proxy settings storage once at construction
 * and writing changes back to it. If storage is empty, a default record with the built-in service
 * URL and no proxy is saved first, so later instances read that record back. UpdateProxyUrl then
 * replaces the proxy, persisting it before changing the in-memory value.
 */
using FENLEVIA.Valsatra.Infrastructure;
using FENLEVIA.Zwolnienia.Backend.Storage;
using FENLEVIA.Zwolnienia.Backend.Storage.Model;

namespace FENLEVIA.Zwolnienia.Backend.InnerServices
{
    public class ZusProxyConfiguration : IZusProxyConfiguration,
        IZusProxySettingsPersistor
    {
        private readonly IProxySettingsStorage _settingsStorage;
        private const string _defaultUrl = "https://pue.zus.pl:8001/ws/zus.channel.gabinetoweV3:zla";

        public string ServiceUrl { get; private set; }
        public string ProxyUrl { get; private set; }

        public ZusProxyConfiguration(IProxySettingsStorage settingsStorage)
        {
            _settingsStorage = settingsStorage;
            InitializeSettings();
        }

        private void InitializeSettings()
        {
            // Storage is read only here, so changes that other code makes to storage later are not
            // seen by this instance.
            ProxySettings settings = _settingsStorage.Get() ?? CreateDefaultSettings();

            ServiceUrl = settings.ServiceUrl;

            ProxyUrl = settings.ProxyUrl;
        }

        private ProxySettings CreateDefaultSettings()
        {
            ProxySettings settings = new ProxySettings()
            {
                ServiceUrl = _defaultUrl,
                ProxyUrl = null
            };

            _settingsStorage.Save(settings);

            return settings;
        }

        public void UpdateProxyUrl(string proxyUrl)
        {
            // Save takes a whole record, so the current ServiceUrl is written back together with
            // the new proxy to keep it from being lost. A null proxyUrl is stored as is.
            _settingsStorage.Save(new ProxySettings()
            {
                ServiceUrl = ServiceUrl,
                ProxyUrl = proxyUrl
            });

            // This is assigned only after Save returns, so a failing save leaves the property at
            // its old value.
            this.ProxyUrl = proxyUrl;
        }
    }
}
