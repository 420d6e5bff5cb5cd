/*
 * Builds a sick-leave certificate from the patient, leave, payers, PWDL, physician and
 * additional-data child view models, each created from the optional template passed in, and issues
 * it. Any validated change in a child or in IssueDate reaches OnValidationChanged, which refreshes
 * HasIdentifier and restarts the validation child. That child pulls the current template through
 * Get, and its result flows back through OnBuisnessValidationStateChanged into CanBeIssued and the
 * leave's backward-reason flag. Issuing re-runs local validation, sends the packets it built to
 * the issuer, opens the summary window and then notifies the owner.
 */
using FENLEVIA.Valsatra.Model;
using FENLEVIA.Valsatra.Model.Common;
using FENLEVIA.Valsatra.Model.Documents;
using FENLEVIA.Valsatra.Model.Documents.DocumentEntities;
using FENLEVIA.WPF.Components.Base;
using FENLEVIA.WPF.Validation.API;
using FENLEVIA.Zwolnienia.Client.Components.Payers;
using FENLEVIA.Zwolnienia.Client.Components.ZlaValidation;
using FENLEVIA.Zwolnienia.Client.Infrastructure.Business.Persistors;
using FENLEVIA.Zwolnienia.Client.Infrastructure.Business.Providers;
using FENLEVIA.Zwolnienia.Client.Screens.IssuedZlaSummary;
using FENLEVIA.Zwolnienia.Client.Screens.PatientZlas;
using FENLEVIA.Zwolnienia.Client.Zla.AdditionalData;
using FENLEVIA.Zwolnienia.Client.Zla.Leave;
using FENLEVIA.Zwolnienia.Client.Zla.Patient;
using FENLEVIA.Zwolnienia.Client.Zla.Physician;
using FENLEVIA.Zwolnienia.Client.Zla.Pwdl;
using FENLEVIA.Zwolnienia.Client.Zla.ZlaId;
using System;
using System.Threading.Tasks;

namespace FENLEVIA.Zwolnienia.Client.Components.ZlaToIssue
{
    public class ZlaToIssueViewModel : ValidatingViewModel
    {
        private bool _CanBeIssued;
        private DateTime? _IssueDate;
        

        private readonly IWillNeedBackwardReasonForDateProvider _willNeedReasonProvider;
        private readonly IZlaIssuer _issuer;
        private readonly IIssuedZlaSummaryViewModelFactory _previewIssuedFactory;
        private readonly IPatientZlasScreenViewModelFactory _zlasFactory;

        
        private Action _cancellationRequestedCallback;
        private Action _issuedCallback;

        public bool CanBeIssued
        {
            get { return _CanBeIssued; }
            set
            {
                if (_CanBeIssued != value)
                {
                    _CanBeIssued = value;
                    NotifyOfPropertyChange(() => CanBeIssued);
                }
            }
        }

        public DateTime? IssueDate
        {
            get { return _IssueDate; }
            set
            {
                if (_IssueDate != value)
                {
                    _IssueDate = value;
                    NotifyOfValidatedPropertyChange(() => IssueDate);
                }
            }
        }

        public PatientViewModel Patient { get; }

        public LeaveViewModel Leave { get; }
        public PayersViewModel Payers { get; }
        public PwdlViewModel Pwdl { get; }
        public PhysicianViewModel Physician { get; }
        public AdditionalDataViewModel Additional { get; }
        public ZlaValidationViewModel Validation { get; }

        /// <summary>
        /// True when either the PESEL or the passport field has a non-blank value, so a patient
        /// with an empty PESEL but a passport number still counts as identified.
        /// </summary>
        public bool HasIdentifier { get { return !String.IsNullOrWhiteSpace(Patient.Pesel) || !String.IsNullOrWhiteSpace(Patient.Passport); } }
        public ZlaToIssueViewModel(BaseInjectionParameters p, 
            IPatientZlasScreenViewModelFactory zlasFactory,
            IZlaIdViewModelFactory zlaIdFactory,

            IPatientViewModelFactory patientFactory,
            ILeaveViewModelFactory leaveFactory,
            IPayersViewModelFactory payersFactory,
            IPwdlViewModelFactory pwdlFactory,
            IPhysicianViewModelFactory physicianFactory,
            IAdditionalDataViewModelFactory additionalFactory,
            IZlaValidationViewModelFactory validationFactory,
            IWillNeedBackwardReasonForDateProvider willNeedReasonProvider,
            IIssuedZlaSummaryViewModelFactory previewIssuedFactory,
            IZlaIssuer issuer,
            KedZlaTemplate zla = null,
            Action cancellationRequestedCallback = null,
            Action issuedCallback = null,
            Action onValidatedValuesChanged = null) : base(p, onValidatedValuesChanged)
        {
            this._zlasFactory = zlasFactory;
            _cancellationRequestedCallback = cancellationRequestedCallback;
            _issuedCallback = issuedCallback;
            _previewIssuedFactory = previewIssuedFactory;
            _willNeedReasonProvider = willNeedReasonProvider;
            _issuer = issuer;
            
            

            
            // With no template every child gets null for its initial data. Each child gets a
            // callback that routes its validated changes into NotifyInnerValidation for its own
            // property.
            this.Patient = patientFactory.Create(null, null, zla?.Patient, OnInsuranceProviderChanged, () => this.NotifyInnerValidation(() => this.Patient));
            this.Leave = leaveFactory.Create(null, zla?.Leave, zla?.AdditionalInfo?.PastLeaveIssuingReason, null, () => this.NotifyInnerValidation(() => this.Leave), this.GetInsuredPerson);
            this.Payers = payersFactory.Create(zla?.Payers, () => this.NotifyInnerValidation(() => this.Payers));
            this.Pwdl = pwdlFactory.Create(zla?.Subject, () => this.NotifyInnerValidation(() => this.Pwdl));
            this.Physician = physicianFactory.Create(null, zla?.Physician, () => this.NotifyInnerValidation(() => this.Physician));
            this.Additional = additionalFactory.Create(zla?.AdditionalInfo?.DontSendInformationToPayer ?? false, () => this.NotifyInnerValidation(() => this.Additional));
            // Created last because it is the only child whose callbacks read the others: Get calls
            // every child's Get. Until this assignment Validation is null, so the null-conditional
            // StartAsync calls in this class do nothing for changes raised earlier in
            // construction.
            this.Validation = validationFactory.Create(Get, OnBuisnessValidationStateChanged);
            // Set once here because OnInsuranceProviderChanged runs only when the provider
            // changes, not for the value loaded from the template.
            this.Payers.RequirePayer = (this.Patient?.InsuredIn == InsuranceProvider.Zus);
            // Written to the field rather than the setter, so construction raises no notification
            // and starts no validation. Date drops the time of day.
            this._IssueDate = zla?.AdditionalInfo?.CreationDate?.Date;
        }

        #region Callbacks
        /// <summary>
        /// A payer is required only when the patient is insured in ZUS. Switching to any other
        /// provider clears the requirement.
        /// </summary>
        private void OnInsuranceProviderChanged()
        {
            this.Payers.RequirePayer = (this.Patient?.InsuredIn == InsuranceProvider.Zus);
        }
        /// <summary>
        /// isLocallyValid is the IsValidLocally value the validation child has just computed.
        /// </summary>
        private void OnBuisnessValidationStateChanged(bool isLocallyValid)
        {
            this.CanBeIssued = isLocallyValid;
            // Leave asks for a backward-issue reason when a validated packet carries a backward
            // certificate or when the leave start date needs one.
            this.Leave.NeedsBackwardReason = Validation.NeedsBackwardReason
                || (this.Leave.LeavePeriod?.From?.Date is DateTime leaveFrom && _e.Execute(() => _willNeedReasonProvider.Determine(leaveFrom)));
        }
        #endregion

        #region Overrides
        /// <summary>
        /// HasIdentifier is notified here because it is computed from the patient's fields and has
        /// no setter of its own to raise the change.
        /// </summary>
        protected override void OnValidationChanged(string propertyName)
        {
            NotifyOfPropertyChange(() => this.HasIdentifier);
            this.Validation?.StartAsync();
            base.OnValidationChanged(propertyName);
        }
        #endregion

        public ZusInsuredPerson GetInsuredPerson()
        {
            return this.Patient?.GetInsuredPerson();
        }

        /// <summary>
        /// The psychiatrist flag changes only when a value is passed. Validation restarts because
        /// the subject is part of the template that Get builds.
        /// </summary>
        public void UpdatePhysicianAndPwdl(KedMedicalSubject subject, bool? isPsychiatrist = null)
        {
            if(isPsychiatrist != null) { this.Physician.IsPsychiatrist = isPsychiatrist.Value; }
            this.Pwdl.Set(subject);
            this.Validation?.StartAsync();
        }
        #region Accessing value
        private KedAdditionalInformation GetAdditionalInfo()
        {
            // With no issue date, today's date is used. The same day fills both of the first two
            // date arguments.
            var day = IssueDate ?? DateTime.Today;
            return new KedAdditionalInformation(day, day, this.Leave.BackwardReason, null, null, this.Additional.DontSendInfoToPayer);
        }
        public KedZlaTemplate Get()
        {
            return new KedZlaTemplate(this.Patient.Get(), this.Leave.Get(), this.Payers.Get(), this.Physician.Get(), this.Pwdl.Get(), GetAdditionalInfo());
        }
        #endregion

        #region Commands
        public async Task RequestBrowseArchivalAsync()
        {
            // Without a PESEL or passport there is nothing to search by, so no window is
            // requested.
            if (!HasIdentifier) { return; }
            var vm = await _e.ExecuteAsync(() => _zlasFactory.Create(new ZusInsuredPerson(Patient.Pesel, Patient.Passport)), this);
            _n.RequestWindow(vm);
        }
        public async Task RequestIssueAsync()
        {
            // Four gates guard issuing: field validation, a fresh local validation run, non-null
            // packets and a non-null issuer result. Validation runs directly rather than through
            // StartAsync, so the packets sent are the ones just built from the current values.
            if (!IsValid) { return; }
            if(await this.Validation.ValidateLocally() == false) { return; }
            var packets = this.Validation?.ZlaPackets;
            if(packets == null) { return; }
            var res = await _e.ExecuteAsync(() => _issuer.Issue(packets), this);
            if (res == null) { return; }
            await OnIssued(res);
        }

        private async Task OnIssued(SentKedZlaPairPacketsCollection res)
        {
            var view = await _e.ExecuteAsync(() => _previewIssuedFactory.Create(res));
            if(view != null) { _n.RequestWindow(view); }
            // Invoked after the summary window has been requested. If the summary cannot be
            // built, the owner is still told that issuing happened, since the certificate was
            // issued.
            _issuedCallback?.Invoke();
        }
        public void RequestCancel()
        {
            _e.Execute(() =>
            {
                _cancellationRequestedCallback?.Invoke();
            });
        }
        #endregion


        /// <summary>
        /// Clears the owner's callbacks and disposes the child view models before the base class
        /// disposes.
        /// </summary>
        protected override void OnDisposing()
        {
            _cancellationRequestedCallback = null;
            _issuedCallback = null;
            this.Patient?.Dispose();
            this.Leave?.Dispose();
            this.Payers?.Dispose();
            this.Pwdl?.Dispose();
            this.Physician?.Dispose();
            this.Additional?.Dispose();
            base.OnDisposing();
        }
    }
}
