/*
 * Holds an editable patient identity (PESEL or passport, names, birth date, insurer) with a nested
 * address view model, seeded from a ZlaPatientDto and/or a KedPatient and turned back into a
 * KedPatient by Get. Pesel, Passport and BirthDate share one cross-field rule, so each setter
 * re-triggers the checks on the other two. Disposal releases the address child and drops the
 * insurer callback.
 */
using FENLEVIA.Common.Helpers;
using FENLEVIA.Valsatra.Model;
using FENLEVIA.Valsatra.Model.Common;
using FENLEVIA.Valsatra.Model.Documents.DocumentEntities;
using FENLEVIA.WPF.Components.Base;
using FENLEVIA.WPF.Validation.API.Attributes;
using FENLEVIA.WPF.Validation.Model;
using FENLEVIA.Zwolnienia.Client.Infrastructure;
using FENLEVIA.Zwolnienia.Client.Infrastructure.Validation.Attributes;
using FENLEVIA.Zwolnienia.Client.Zla.Address;
using System;

namespace FENLEVIA.Zwolnienia.Client.Zla.Patient
{
	public class PatientViewModel : ValidatingViewModel
	{
		#region fields

		private string _Pesel;
		private string _Passport;
		private string _GivenName;
		private string _FamilyName;
		private InsuranceProvider? _InsuredIn;
		private DateTime? _BirthDate;
		/// <summary>
		/// Owner callback run from the InsuredIn setter; it is cleared on dispose so the owner is
		/// not called afterwards.
		/// </summary>
		private Action _onInsuranceProviderChanged;

		#endregion
		#region properties

		[Method(nameof(ValidatePeselOrPassport))]
		[Pesel()]
		public string Pesel
		{
			get => _Pesel;
			set
			{
				if(_Pesel != value)
				{
					_Pesel = value;
					// All three identity properties are checked by ValidatePeselOrPassport, so
					// editing one can change whether the others pass; they are re-notified before
					// Pesel itself.
					NotifyOfValidatedPropertyChange(() => Passport);
					NotifyOfValidatedPropertyChange(() => BirthDate);
					NotifyOfValidatedPropertyChange(() => Pesel);
				}
			}
		}

		[Method(nameof(ValidatePeselOrPassport))]
		public string Passport
		{
			get => _Passport;
			set
			{
				if(_Passport != value)
				{
					_Passport = value;
					NotifyOfValidatedPropertyChange(() => Pesel);
					NotifyOfValidatedPropertyChange(() => BirthDate);
					NotifyOfValidatedPropertyChange(() => Passport);
				}
			}
		}

		/// <summary>
		/// Passes when Pesel has any text, or when both a birth date and a non-blank passport are
		/// given. Example: Pesel empty, Passport "X1" and BirthDate null gives the
		/// PeselOrPassportError message.
		/// </summary>
		private ClientValidationError ValidatePeselOrPassport()
		{
			if(!string.IsNullOrEmpty(Pesel)) return null;
			if(BirthDate.HasValue && !string.IsNullOrWhiteSpace(Passport)) return null;

			return new ClientValidationError(Translations.Get("PeselOrPassportError"));
		}



		[NotNull]
		[StringLength(1, 22)]
		public string GivenName
		{
			get => _GivenName;
			set
			{
				if(_GivenName != value)
				{
					_GivenName = value;
					NotifyOfValidatedPropertyChange(() => GivenName);
				}
			}
		}

		[NotNull]
		[StringLength(1, 31)]
		public string FamilyName
		{
			get => _FamilyName;
			set
			{
				if(_FamilyName != value)
				{
					_FamilyName = value;
					NotifyOfValidatedPropertyChange(() => FamilyName);
				}
			}
		}

		[NotNull]
		public InsuranceProvider? InsuredIn
		{
			get => _InsuredIn;
			set
			{
				if(_InsuredIn != value)
				{
					_InsuredIn = value;
					// The callback runs before the InsuredIn notification, and the new value is
					// already stored in _InsuredIn when it runs.
					_onInsuranceProviderChanged?.Invoke();
					NotifyOfValidatedPropertyChange(() => InsuredIn);
				}
			}
		}

		[Method(nameof(ValidatePeselOrPassport))]
		public DateTime? BirthDate
		{
			get => _BirthDate;
			set
			{
				if(_BirthDate != value)
				{
					_BirthDate = value;
					// The birth date is one half of the passport alternative, so both identifiers
					// are revalidated when it changes.
					ValidateProperty(() => Passport);
					ValidateProperty(() => Pesel);

					NotifyOfValidatedPropertyChange(() => BirthDate);
				}
			}
		}

		public AddressViewModel Address { get; }
		public InsuranceProvider[] InsuredInOptions { get; } = EnumHelper.GetValues<InsuranceProvider>();

		#endregion

		public PatientViewModel(
			BaseInjectionParameters p,
			IAddressViewModelFactory addressFactory,
			ZlaPatientDto dto = null,
			ZlaAddressDto address = null,
			KedPatient patient = null,
			Action onInsuranceProviderChanged = null,
			Action onValidatedValuesChanged = null)
			: base(p, onValidatedValuesChanged)
		{
			_onInsuranceProviderChanged = onInsuranceProviderChanged;
			Address = addressFactory.Create(address, patient?.Address, () => ExtractChildError(() => Address));
			// Both sources may be given. The KedPatient is applied second, so its values overwrite
			// the DTO's. Passing false tells OnSet not to validate during construction.
			if(dto != null) Set(dto, false);
			if(patient != null) Set(patient, false);
		}

		#region Set()

		/// <summary>
		/// Writes the fields directly, which skips the setter notifications and the insurer
		/// callback. The DTO carries no insurer, so _InsuredIn is left untouched. Only the date
		/// part of the birth date is kept.
		/// </summary>
		private void Set(ZlaPatientDto patient, bool performValidation = true)
		{
			_Pesel = patient?.Pesel;
			_Passport = patient?.Passport;
			_GivenName = patient?.GivenName;
			_FamilyName = patient?.FamilyName;
			_BirthDate = patient?.Birthdate?.Date;

			OnSet(performValidation);
		}

		private void Set(KedPatient patient, bool performValidation = true)
		{
			_Pesel = patient?.Pesel;
			_Passport = patient?.Passport;
			_GivenName = patient?.GivenName;
			_FamilyName = patient?.FamilyName;
			_BirthDate = patient?.BirthDate?.Date;
			_InsuredIn = patient?.InsuredIn;
			OnSet(performValidation);
		}

		#endregion

		#region Get()

		public KedPatient Get()
		{
			// A missing insurer defaults to InsuranceProvider.Zus, and a missing birth date
			// becomes null rather than a ZusDate.
			return new KedPatient(
				Pesel,
				Passport,
				GivenName,
				FamilyName,
				InsuredIn ?? InsuranceProvider.Zus,
				BirthDate.HasValue ? new ZusDate(BirthDate.Value) : null,
				Address.Get());
		}

		#endregion

		public ZusInsuredPerson GetInsuredPerson()
		{
			// PESEL wins when both are present; null is returned when neither has text.
			if(!string.IsNullOrEmpty(Pesel)) return new ZusInsuredPerson(Pesel, null);
			if(!string.IsNullOrEmpty(Passport)) return new ZusInsuredPerson(null, Passport);
			return null;
		}

		protected override void OnDisposing()
		{
			Address?.Dispose();
			_onInsuranceProviderChanged = null;
			base.OnDisposing();
		}
	}
}
