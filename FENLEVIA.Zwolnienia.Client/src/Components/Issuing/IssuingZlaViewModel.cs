/*
 * Lets the user pick a patient and then fill in a leave document for them, switching between a
 * patient search view and an issuing view. Picking a patient suggestion or passing in an existing
 * KedZla loads the physician details and user settings and builds a KedZlaTemplate. The factory
 * turns that template into a ZlaToIssueViewModel, which becomes Zla and turns off find mode.
 * Settings changes push the new workplace and psychiatrist flag into the current Zla. Issuing or
 * clearing disposes the current Zla and returns to the search view.
 */
using FENLEVIA.Valsatra.Conversion;
using FENLEVIA.Valsatra.Model.Documents;
using FENLEVIA.WPF.Components.Base;
using FENLEVIA.WPF.Validation.API.Attributes;
using System;
using System.Linq;
using System.Threading.Tasks;
using FENLEVIA.Valsatra.Model;
using FENLEVIA.Valsatra.Model.Documents.DocumentEntities;
using FENLEVIA.Zwolnienia.Client.Components.FindPatient;
using FENLEVIA.Zwolnienia.Client.Components.FindPatient.PatientSuggestion;
using FENLEVIA.Zwolnienia.Client.Components.ZlaToIssue;
using FENLEVIA.Zwolnienia.Client.Infrastructure.Business.Persistors;
using FENLEVIA.Zwolnienia.Client.Infrastructure.Business.Providers;
using FENLEVIA.Zwolnienia.Client.Messaging;

namespace FENLEVIA.Zwolnienia.Client.Components.Issuing
{
    public class IssuingZlaViewModel : ValidatingViewModel
    {
        #region Construction

        /// <summary>
        /// Owned by this view model: the Zla setter and OnDisposing dispose it.
        /// </summary>
        private ZlaToIssueViewModel _Zla;
        /// <summary>
        /// Starts true, so the search view is shown until a document model is set.
        /// </summary>
        private bool _IsInFindMode = true;
        private readonly IZlaToIssueViewModelFactory _zlaFactory;
        private readonly IPhysicianDetailsProvider _physicianProvider;
        private readonly IUserSettingsProvider _userSettingsProvider;
        private readonly IUserSettingsPersistor _settingsPersistor;
        private readonly IMessagingService _messagingService;
        public IssuingZlaViewModel(BaseInjectionParameters p, 
            IFindPatientViewModelFactory findPatientFactory,
            IZlaToIssueViewModelFactory zlaFactory,
            IPhysicianDetailsProvider physicianProvider,
            IUserSettingsProvider userSettingsProvider,
            IUserSettingsPersistor settingsPersistor,
            IMessagingService messagingService,
            Action onValidatedValuesChanged = null)
            : base(p, onValidatedValuesChanged)
        {
            _physicianProvider = physicianProvider;
            _userSettingsProvider = userSettingsProvider;
            _zlaFactory = zlaFactory;
            _settingsPersistor = settingsPersistor;
            // Unsubscribed in OnDisposing, so the persistor does not keep calling into this object
            // after it is disposed.
            _settingsPersistor.Changed += OnSettingsChanged;
            _messagingService = messagingService;
            // Picking a suggestion in the search component starts building a document through
            // OnSuggestionPicked.
            Find = findPatientFactory.Create(OnSuggestionPicked, null);
        }

        public Task Clear()
        {
            // Setting null disposes the current document model through the Zla setter.
            Zla = null;
            return Find.RequestClear();
        }

        #endregion

        #region Events

        private void OnSettingsChanged(API.Presentation.UserSettingsDto obj)
        {
            // A null DTO counts as a non-psychiatrist with no workplace. The update is started and
            // the handler returns without waiting for it.
            UpdateSettingsAsync(obj?.IsPsychiatrist??false, obj?.Workplace);
        }

        private async Task UpdateSettingsAsync(bool isPsychiatrist,
            ZusWorkplaceDto obj)
        {
            var physicianDto = await _e.ExecuteAsync(() => _physicianProvider.Get(), null, null);

            // Picks the workplace that matches the new settings. If none matches, or no physician
            // data came back, physician stays null.
            var physician = physicianDto?.Workplaces.FirstOrDefault(w => w.IsSameAs(obj));
            
            // With no matching workplace, every address part is null, and the subject below gets a
            // null name and NIP.
            var address = new KedAddress(
                physician?.Address?.PostalCode,
                physician?.Address?.City,
                physician?.Address?.Street,
                physician?.Address?.HouseNo,
                physician?.Address?.FlatNo
            );

            var med = new KedMedicalSubject(
                physician?.Name,
                physician?.Nip,
                address);

            // Does nothing while no document is open.
            this.Zla?.UpdatePhysicianAndPwdl(med,isPsychiatrist);
        }
        #endregion

        #region Properties

        public void Activate()
        {
            // Checks Zla against its NotNull attribute, so an empty Zla is reported when the view
            // is activated.
            ValidateProperty(() => Zla);
        }

        private void BackToFinding()
        {
            IsInFindMode = true;
        }

        private void OnSuggestionPicked(PatientSuggestionViewModel obj)
        {
            SetSuggestedZlaAsync(obj);
        }

        private async Task SetSuggestedZlaAsync(PatientSuggestionViewModel vm)
        {
            var physicianDto = await _e.ExecuteAsync(() => _physicianProvider.Get(), this, null);
            var settingsDto = await _e.ExecuteAsync(() => _userSettingsProvider.Get(), this, null);
            var convert = new ZlaFlatSuggestionDtoToKedZlaTemplateConverter();

            // A null suggestion or missing settings are passed on as null, and the psychiatrist
            // flag defaults to false.
            KedZlaTemplate zla = convert.ConvertToIssuingTemplate(
                vm?.Dto,
                physicianDto,
                settingsDto?.Workplace,
                settingsDto?.IsPsychiatrist ?? false);

            var zlaModel = await _e.ExecuteAsync(()=>CreateZlaFor(zla), this, null);

            // No document model is set when creation produced nothing, so the view stays in find
            // mode.
            if (zlaModel != null)
                await SetZlaModel(zlaModel);
        }

        private ZlaToIssueViewModel CreateZlaFor(KedZlaTemplate zla)
        {
            // Gives the new document its callbacks: return to search, finish after issuing, and
            // re-run validation of Zla here when the document's own validated values change.
            return _zlaFactory.Create(zla,
                BackToFinding,
                OnIssued,
                () => NotifyInnerValidation(() => Zla));
        }

        private void OnIssued()
        {
            // Disposes the issued document and clears the search, and the view then switches back
            // to find mode. The clear task is not awaited.
            Clear();
            BackToFinding();
        }

        private async Task SetZlaModel(ZlaToIssueViewModel zlaModel)
        {
            // Find mode is turned off before Zla is assigned, and full validation runs last so it
            // sees the new model.
            IsInFindMode = false;
            this.Zla = zlaModel;
            ValidateAll(true);
        }

        public async Task SetKedZla(KedZla zla)
        {
            var physicianDto = await _e.ExecuteAsync(() => _physicianProvider.Get(), null, null);
            var settingsDto = await _e.ExecuteAsync(() => _userSettingsProvider.Get(), null, null);

            // Keeps the single payer from the incoming document, carrying over its do-not-inform
            // flag. zla.Payer must not be null.
            var payers = new [] {
                new KedPayerIdentifierToZusPayerDtoConverter()
                .Convert(null,zla.Payer.PayerId, zla.AdditionalInfo?.DontSendInformationToPayer)};

            // The physician, workplace and psychiatrist flag come from the current settings, not
            // from the incoming document. Patient, leave and additional info are kept as they are.
            var physician = physicianDto?.Workplaces.FirstOrDefault(w => w.IsSameAs(settingsDto?.Workplace));

            var address = new KedAddress(
                physician?.Address?.PostalCode,
                physician?.Address?.City,
                physician?.Address?.Street,
                physician?.Address?.HouseNo,
                physician?.Address?.FlatNo
                );

            var phys = new KedPhysician(
                physicianDto?.Physician?.Npwz, 
                physicianDto?.Physician?.GivenName, 
                physicianDto?.Physician?.FamilyName, 
                settingsDto?.IsPsychiatrist ?? false);

            var med = new KedMedicalSubject(
                physician?.Name,
                physician?.Nip,
                address);

            var zlaTemplate = new KedZlaTemplate(
                zla.Patient,
                zla.Leave,
                payers,
                phys,
                med,
                zla.AdditionalInfo);

            var zlaModel = await _e.ExecuteAsync(()=>CreateZlaFor(zlaTemplate), this, null);
            
            if (zlaModel != null)
                await SetZlaModel(zlaModel);
        }

        private KedPayer CreatePayer(ZusPayerDto payerDto)
        {
            var payerId = GetPayerId(payerDto);
            return new KedPayer(GetPayerIdType(payerDto), payerId);
        }

        private string GetPayerId(ZusPayerDto payerDto)
        {
            // Order of precedence is NIP, then PESEL, then passport number. A whitespace-only
            // value counts as absent, so a blank NIP with a filled PESEL returns the PESEL.
            if (!string.IsNullOrWhiteSpace(payerDto?.Nip))
            {
                return payerDto?.Nip;
            }

            if (!string.IsNullOrWhiteSpace(payerDto?.Pesel))
            {
                return payerDto?.Pesel;
            }

            if (!string.IsNullOrWhiteSpace(payerDto?.Passport))

            {
                return payerDto?.Passport;
            }

            return null;
        }

        private PayerIdentifierKind? GetPayerIdType(ZusPayerDto payerDto)
        {
            // Uses the same order as GetPayerId, so the kind always matches the identifier that
            // was chosen. It gives null when the DTO is null or no identifier is filled.
            if (payerDto == null)
            {
                return null;
            }

            if (!string.IsNullOrWhiteSpace(payerDto?.Nip))
            {
                return PayerIdentifierKind.Nip;
            }

            if (!string.IsNullOrWhiteSpace(payerDto?.Pesel))
            {
                return PayerIdentifierKind.Pesel;
            }

            if (!string.IsNullOrWhiteSpace(payerDto?.Passport))

            {
                return PayerIdentifierKind.Passport;
            }

            return null;
        }

        [NotNull]
        public ZlaToIssueViewModel Zla
        {
            get
            {
                return _Zla;
            }
            set
            {
                // Replacing the value disposes the previous model, including when it is cleared to
                // null. Assigning the same instance again does nothing.
                if (_Zla != value)
                {
                    _Zla?.Dispose();
                    _Zla = value;
                    NotifyOfPropertyChange(() => Zla);
                }
            }
        }

        public bool IsInFindMode
        {
            get
            {
                return _IsInFindMode;
            }
            set
            {
                if (_IsInFindMode != value)
                {
                    _IsInFindMode = value;
                    NotifyOfPropertyChange(() => IsInFindMode);
                }
            }
        }

        public FindPatientViewModel Find { get; }

        #endregion


        #region Disposing
        protected override void OnDisposing()
        {
            // Unsubscribes first so a settings change cannot reach the child models while they are
            // being disposed.
            _settingsPersistor.Changed-=OnSettingsChanged;
            Zla?.Dispose();
            Find?.Dispose();
            base.OnDisposing();
        }

        #endregion
    }
}
