/*
 * Holds the editable service and proxy addresses for a settings form. They are loaded once from a
 * provider when the view model is constructed and saved back through a persistor. The setters
 * raise validated change notifications, while the load writes the backing fields directly and so
 * bypasses them. TryPersist writes only when IsDirty is true.
 */
using System.Threading.Tasks;
using FENLEVIA.WPF.Components.Base;
using FENLEVIA.Zwolnienia.Client.Infrastructure.Business.Persistors;
using FENLEVIA.Zwolnienia.Client.Infrastructure.Business.Providers;
using FENLEVIA.Zwolnienia.API.Model;

namespace FENLEVIA.Zwolnienia.Client.Components.ProxyParameters
{
    public class ProxyParametersViewModel : ValidatingViewModel
    {
        private string _ServiceUrl;
        private string _ProxyUrl;
        private readonly IZusProxySettingsProvider _proxySettingsProvider;
        private readonly IZusProxySettingsPersistor _settingsPersistor;

        public string ServiceUrl
        {
            get => _ServiceUrl;
            set
            {
                if (_ServiceUrl != value)
                {
                    _ServiceUrl = value;
                    NotifyOfValidatedPropertyChange(() => ServiceUrl);
                }
            }
        }

        public string ProxyUrl
        {
            get => _ProxyUrl;
            set
            {
                if (_ProxyUrl != value)
                {
                    _ProxyUrl = value;
                    NotifyOfValidatedPropertyChange(() => ProxyUrl);
                }
            }
        }

        public ProxyParametersViewModel(
            BaseInjectionParameters p,
            IZusProxySettingsProvider proxySettingsProvider, 
            IZusProxySettingsPersistor settingsPersistor,
            System.Action onValidatedValuesChanged = null) : base(p, onValidatedValuesChanged)
        {
            _proxySettingsProvider = proxySettingsProvider;
            _settingsPersistor = settingsPersistor;
            SetAsync();
        }

        public Task TryPersist()
        {
            // When nothing is dirty, this returns an already completed task, so callers can await
            // the result either way. Only ProxyUrl is passed to Save.
            return IsDirty
                ? _e.ExecuteAsync(() => _settingsPersistor.Save(ProxyUrl))
                : Task.FromResult(true);
        }

        private async Task SetAsync()
        {
            var settings = await _e.ExecuteAsync(() => _proxySettingsProvider.Get(), this);
            // If the provider returns null settings, both addresses are left null.
            _ServiceUrl = settings?.ServiceUrl;
            _ProxyUrl = settings?.ProxyUrl;
            // OnSet runs only after both backing fields are assigned, so it sees the loaded
            // values.
            OnSet(false);
        }
    }
}
