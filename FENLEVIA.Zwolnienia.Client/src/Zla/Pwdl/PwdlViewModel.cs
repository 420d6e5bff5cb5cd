/*
 * A validating view model for the issuing subject's name, tax number and a child address view
 * model, mapped to and from KedMedicalSubject. Values loaded through Set are written to the
 * backing fields, and OnSet is then called with the validation flag. Get builds a new entity from
 * the current values.
 */
using FENLEVIA.Valsatra.Model.Documents.DocumentEntities;
using FENLEVIA.WPF.Components.Base;
using FENLEVIA.Zwolnienia.Client.Zla.Address;
using System;

namespace FENLEVIA.Zwolnienia.Client.Zla.Pwdl
{
    public class PwdlViewModel : ValidatingViewModel
    {
        string _Name;
        string _Nip;

        public string Name
        {
            get => _Name;
            set
            {
                if (_Name != value)
                {
                    _Name = value;
                    // Only Name goes through validated notification; Nip below raises a plain
                    // change notice.
                    NotifyOfValidatedPropertyChange(() => Name);
                }
            }
        }

        public string Nip
        {
            get => _Nip;
            set
            {
                if (_Nip != value)
                {
                    _Nip = value;
                    NotifyOfPropertyChange(() => Nip);
                }
            }
        }

        public AddressViewModel Address { get; }

        public PwdlViewModel(BaseInjectionParameters p, IAddressViewModelFactory addressFactory, KedMedicalSubject subject = null, Action onValidatedValuesChanged = null) : base(p, onValidatedValuesChanged)
        {
            // The callback pulls the address child's errors into this model whenever its validated
            // values change.
            Address = addressFactory.Create(null, subject?.Address, () => { ExtractChildError(() => Address); });

            // Validation is off here so a freshly loaded form does not raise errors before the
            // user edits it.
            if (subject != null) Set(subject, false);
        }

        public void Set(KedMedicalSubject subject, bool performValidation = true)
        {
            // A null subject clears both fields and the address.
            _Name = subject?.ShortName;
            _Nip = subject?.Nip;

            Address.Set(subject?.Address, false);

            OnSet(performValidation);
        }

        public KedMedicalSubject Get() => new KedMedicalSubject(Name, Nip, Address.Get());

        protected override void OnDisposing()
        {
            Address?.Dispose();
            base.OnDisposing();
        }
    }
}
