/*
 * Combines a required password with a nested path picker to form one validated certificate form.
 * The picker is created by a factory with a callback that reports its validation changes to this
 * view model through NotifyInnerValidation. The picker is disposed together with this view model.
 */
using FENLEVIA.WPF.Components.Base;
using FENLEVIA.WPF.Validation.API.Attributes;
using FENLEVIA.Zwolnienia.Client.Components.Settings.PickCertificatePath;

namespace FENLEVIA.Zwolnienia.Client.Components.Settings.SpecifyCertificate
{
    public class SpecifyCertificateViewModel : ValidatingViewModel
    {
        private string _Password;

        public PickCertificatePathViewModel PickCertificatePath { get; }

        [NotNull]
        public string Password
        {
            get => _Password;
            set
            {
                if (_Password != value)
                {
                    _Password = value;
                    NotifyOfValidatedPropertyChange(() => Password);
                }
            }
        }

        public SpecifyCertificateViewModel(BaseInjectionParameters p, IPickCertificatePathViewModelFactory pickFactory, System.Action onValidatedValuesChanged = null) : base(p, onValidatedValuesChanged)
        {
            // The lambda reads PickCertificatePath only when it is invoked, so it sees the
            // assigned picker rather than the null value the property holds until Create returns.
            PickCertificatePath = pickFactory.Create(() => NotifyInnerValidation(() => PickCertificatePath));
        }

        protected override void OnDisposing()
        {
            PickCertificatePath?.Dispose();
            base.OnDisposing();
        }
    }
}
