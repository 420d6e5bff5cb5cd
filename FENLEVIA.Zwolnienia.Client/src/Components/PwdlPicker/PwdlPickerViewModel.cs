/*
 * Lets the user pick the current workplace from the list the workplaces provider returns,
 * persisting the choice through the user settings persistor. Setting Current does not write the
 * field; it asks the persistor to save the workplace. The field is updated only by
 * UpdateWorkplacesAsync, which the constructor starts, and by the persistor's Changed event. Both
 * match the chosen workplace against the loaded list with IsSameAs. The event subscription lives
 * from construction until disposal.
 */
using System;
using System.Threading.Tasks;
using System.Linq;

using FENLEVIA.WPF.Components.Base;
using FENLEVIA.WPF.Components.Interfaces;

using FENLEVIA.Zwolnienia.Client.Infrastructure.Business.Providers;
using FENLEVIA.Zwolnienia.Client.Infrastructure.Business.Persistors;
using FENLEVIA.Zwolnienia.API.Presentation;

using FENLEVIA.Valsatra.Model;

namespace FENLEVIA.Zwolnienia.Client.Components.PwdlPicker
{
    public class PwdlPickerViewModel : ValidatingViewModel
    {
        private ZusWorkplaceDto _Current;
        private readonly IUserSettingsPersistor _settingsPersistor;
        private readonly IWorkplacesProvider _workplacesProvider;

        //PROPERTIES
        public ZusWorkplaceDto[] Workplaces { get; private set; }
        public ZusWorkplaceDto Current 
        { 
            get => _Current;
            set
            {
                // Only a differing value triggers a save; _Current stays unchanged here and is
                // refreshed later in OnSettingsChanged.
                if (_Current != value)
                    TryChangeCurrentAsync(value);
            }
        }

        //CTOR
        public PwdlPickerViewModel
        (
            BaseInjectionParameters p,
            IWorkplacesProvider workplacesProvider,
            IUserSettingsPersistor settingsPersistor,

            Action onValidatedValuesChanged = null
        )
            : base(p, onValidatedValuesChanged)
        {
            _workplacesProvider = workplacesProvider;
            _settingsPersistor = settingsPersistor;
            // Subscribing keeps the selection in step with settings saved anywhere; the handler is
            // detached in OnDisposing.
            _settingsPersistor.Changed += OnSettingsChanged;

            UpdateWorkplacesAsync();
        }

        private void OnSettingsChanged(UserSettingsDto obj)
        {
            // Resolves to the instance held in Workplaces so the bound selection matches a list
            // item. The result is null when nothing matches or the list is not loaded yet.
            _Current = Workplaces?.FirstOrDefault(w => w.IsSameAs(obj?.Workplace));
            // The field was written directly, bypassing the setter that would save again, so the
            // change must be announced by hand.
            NotifyOfPropertyChange(() => Current);
        }

        //REQUESTS
        public async Task RequestCheck(ZusWorkplaceDto candidate)
        {
            Current = candidate;
        }

        //PUBLIC
        public async Task UpdateWorkplacesAsync()
        {
            var dto = await _e.ExecuteAsync(() => _workplacesProvider.GetWorkplaces(), this);
            Workplaces = dto?.Workplaces;
            // Same matching as in OnSettingsChanged, and also written to the field so that loading
            // does not trigger a save.
            _Current = Workplaces?.FirstOrDefault(w => w.IsSameAs(dto?.Current));
            OnSet(false);
        }

        //PRIVATE    
        private async Task TryChangeCurrentAsync(ZusWorkplaceDto current)
            => await _e.ExecuteAsync(() =>
            {
                _settingsPersistor.SaveWorkplace(current);
            });

        //DIPOSING
        protected override void OnDisposing()
        {
            // Detaching stops the persistor's event from keeping this view model reachable after
            // disposal.
            _settingsPersistor.Changed -= OnSettingsChanged;

            base.OnDisposing();
        }
    }
}
