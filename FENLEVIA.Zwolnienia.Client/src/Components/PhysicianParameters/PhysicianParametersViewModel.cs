/*
 * Shows the psychiatrist flag and user name from user settings, together with a PWDL picker. The
 * settings are read once in the constructor and then refreshed whenever the persistor raises
 * Changed. Changing the flag asks the persistor to save it instead of storing it here. The Changed
 * subscription made in the constructor is removed in OnDisposing, and the picker is disposed there
 * too.
 */
using FENLEVIA.WPF.Components.Base;
using FENLEVIA.WPF.Components.Interfaces;
using FENLEVIA.WPF.Validation.API.Attributes;
using FENLEVIA.Zwolnienia.API.Presentation;
using FENLEVIA.Zwolnienia.Client.Components.PwdlPicker;
using FENLEVIA.Zwolnienia.Client.Infrastructure.Business.Persistors;
using FENLEVIA.Zwolnienia.Client.Infrastructure.Business.Providers;
using System;
using System.Threading.Tasks;

namespace FENLEVIA.Zwolnienia.Client.Components.PhysicianParameters
{
    public class PhysicianParametersViewModel : ValidatingViewModel
    {
        private bool _IsPsychiatrist;
        private string _Name;
        private readonly IUserSettingsPersistor _settingsPersistor;

        public PwdlPickerViewModel Pwdl { get; }
        public bool IsPsychiatrist
        {
            get { return _IsPsychiatrist; }
            set
            {
                if (_IsPsychiatrist != value)
                {                    
                    // The field is not written here. The displayed value changes only when
                    // SetPhysicianData runs, either at construction or through the persistor's
                    // Changed event.
                    TrySetPsychiatristAsync(value);
                }
            }
        }

        public string Name
        {
            get { return _Name; }
            set
            {
                if (_Name != value)
                {
                    _Name = value;
                    NotifyOfPropertyChange(() => Name);
                }
            }
        }

        public PhysicianParametersViewModel(BaseInjectionParameters p,
                                            IPwdlPickerViewModelFactory pwdlPickerFactory,
                                            IUserSettingsPersistor settingsPersistor,
                                            IUserSettingsProvider settingsProvider,
                                            Action onValidatedValuesChanged = null) : base(p, onValidatedValuesChanged)
        {
            _settingsPersistor = settingsPersistor;
            _settingsPersistor.Changed += OnSettingsChanged;
            // Whenever the picker reports a change, Pwdl is revalidated.
            Pwdl = pwdlPickerFactory.Create(() => ValidateProperty(() => Pwdl));
            // The settings read goes through _e, and the result may be null.
            var data = _e.Execute(() => settingsProvider.Get());
            SetPhysicianData(data);
        }

        private void SetPhysicianData(UserSettingsDto dto)
        {            
            // A null dto leaves the flag false and the name null. Fields are set directly, so
            // callers notify as needed.
            _IsPsychiatrist = dto?.IsPsychiatrist ?? false;            
            _Name = dto?.Username;
        }

        private void OnSettingsChanged(UserSettingsDto obj)
        {
            SetPhysicianData(obj);
            // An empty property name tells bindings that every property changed.
            this.NotifyOfPropertyChange(string.Empty);
        }

        private async Task TrySetPsychiatristAsync(bool value)
        {            
            await _e.ExecuteAsync(
                () => _settingsPersistor.SaveIsPsychiatrist(value));            
        }
        
        protected override void OnDisposing()
        {
            // Unsubscribing stops the persistor from calling into a disposed instance.
            _settingsPersistor.Changed -= OnSettingsChanged;
            Pwdl?.Dispose();
            base.OnDisposing();
        }
    }
}
