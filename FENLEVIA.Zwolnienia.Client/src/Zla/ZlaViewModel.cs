/*
 * Edits one sick-leave document by composing child view models for its ID, patient, leave period,
 * payer, issuing subject, physician and extra options, each built by its factory. Each child is
 * seeded from a KedZla entity, from a ZlaDto, or from both. The entity wins where both supply a
 * value. Each child gets a callback that re-validates the matching property here, so child changes
 * surface in this model's errors. Get assembles a new KedZla from every child's Get plus the issue
 * date, status and payer flag.
 */
using FENLEVIA.Valsatra.Model;
using FENLEVIA.Valsatra.Model.Documents;
using FENLEVIA.Valsatra.Model.Documents.DocumentEntities;
using FENLEVIA.WPF.Components.Base;
using FENLEVIA.Zwolnienia.Client.Helpers;
using FENLEVIA.Zwolnienia.Client.Zla.AdditionalData;
using FENLEVIA.Zwolnienia.Client.Zla.Leave;
using FENLEVIA.Zwolnienia.Client.Zla.Patient;
using FENLEVIA.Zwolnienia.Client.Zla.PayerId;
using FENLEVIA.Zwolnienia.Client.Zla.Physician;
using FENLEVIA.Zwolnienia.Client.Zla.Pwdl;
using FENLEVIA.Zwolnienia.Client.Zla.ZlaId;
using System;

namespace FENLEVIA.Zwolnienia.Client.Zla
{
    public class ZlaViewModel : ValidatingViewModel
    {
        DateTime? _IssueDate;
        string _Status;

        /// <summary>
        /// Null only if the ID factory returned null.
        /// </summary>
        public string Display => Id?.Display;

        public DateTime? IssueDate
        {
            get => _IssueDate;
            set
            {
                if (_IssueDate != value)
                {
                    _IssueDate = value;
                    NotifyOfValidatedPropertyChange(() => IssueDate);
                }
            }
        }

        public ZlaIdViewModel Id { get; }

        public PatientViewModel Patient { get; }

        public LeaveViewModel Leave { get; }

        public PayerIdViewModel PayerId { get; }

        public PwdlViewModel Pwdl { get; }

        public PhysicianViewModel Physician { get; }

        public AdditionalDataViewModel Additional { get; }

        public string Status
        {
            get => _Status;
            set
            {
                if (_Status != value)
                {
                    _Status = value;
                    NotifyOfPropertyChange(() => Status);
                    // The two flags below are computed from Status, so bindings to them refresh
                    // along with it.
                    NotifyOfPropertyChange(() => IsInDefaultState);
                    NotifyOfPropertyChange(() => IsNotCancelled);
                }
            }
        }

        public bool IsNotCancelled => !ZlaStatusStringRecognizer.RecognizeIsCancelled(Status);

        /// <summary>
        /// True when the status string is recognised as issued or sent.
        /// </summary>
        public bool IsInDefaultState => ZlaStatusStringRecognizer.RecognizeIsIssuedOrSent(Status);

        public ZlaViewModel(
            BaseInjectionParameters p,
            IZlaIdViewModelFactory zlaIdFactory,
            IPatientViewModelFactory patientFactory,
            ILeaveViewModelFactory leaveFactory,
            IPayerIdViewModelFactory payerIdFactory,
            IPwdlViewModelFactory pwdlFactory,
            IPhysicianViewModelFactory physicianFactory,
            IAdditionalDataViewModelFactory additionalFactory,
            ZlaDto dto = null,
            KedZla zla = null,
            Action onValidatedValuesChanged = null) : base(p, onValidatedValuesChanged)
        {
            // The outer onValidatedValuesChanged goes to the base; each child's callback validates
            // only its own property on this model.
            Id = zlaIdFactory.Create(dto?.Id, zla?.DocumentId, onValidatedValuesChanged: () => { ValidateProperty(() => Id); });
            Patient = patientFactory.Create(dto?.Patient, patient: zla?.Patient, onValidatedValuesChanged: () => { ValidateProperty(() => Patient); });
            // The backward reason is taken from PastLeaveIssuingReason.
            Leave = leaveFactory.Create(dto?.LeaveData, zlaData: zla?.Leave, backwardReason: zla?.AdditionalInfo?.PastLeaveIssuingReason, onValidatedValuesChanged: () => { ValidateProperty(() => Leave); });
            PayerId = payerIdFactory.Create(dto?.PayerId, payerId: zla?.Payer?.PayerId, onValidatedValuesChanged: () => { ValidateProperty(() => PayerId); });
            // The issuing subject is filled from the entity only; the dto supplies none.
            Pwdl = pwdlFactory.Create(subject: zla?.Subject, onValidatedValuesChanged: () => { ValidateProperty(() => Pwdl); });
            Physician = physicianFactory.Create(dto?.Physician, physician: zla?.Physician, onValidatedValuesChanged: () => { ValidateProperty(() => Physician); });
            // True only when the entity's flag is exactly true; a missing entity, missing info or
            // null flag gives false.
            Additional = additionalFactory.Create(zla?.AdditionalInfo?.DontSendInformationToPayer == true, onValidatedValuesChanged: () => { ValidateProperty(() => Additional); });

            // The entity's status wins; the dto's is used only when the entity or its value is
            // null.
            _Status = zla?.AdditionalInfo?.Status ?? dto?.Status;
            // Date drops the time part, so a creation time of 14:30 becomes midnight of that day;
            // the dto date is used only when the entity has none.
            _IssueDate = zla?.AdditionalInfo?.CreationDate?.Date ?? dto?.IssueDate?.Date;
        }

        /// <summary>
        /// The first argument is passed as null and the last as false; the creation date is
        /// forwarded to the additional information.
        /// </summary>
        public KedZla Get(DateTime? creationDate = null) => new KedZla(
              null,
              Id.Get(),
              Patient.Get(),
              Leave.Get(),
              PayerId.Get(),
              Physician.Get(),
              Pwdl.Get(),
              GetAdditionalInfo(creationDate),
              false);

        private KedAdditionalInformation GetAdditionalInfo(DateTime? creationDate) => new KedAdditionalInformation(
              creationDate ?? IssueDate ?? DateTime.Today,
              null,
              null,
              null,
              null,
              Additional.DontSendInfoToPayer,
              Status);

        protected override void OnDisposing()
        {
            // Children are disposed in the order they were created, before the base cleanup runs.
            Id?.Dispose();
            Patient?.Dispose();
            Leave?.Dispose();
            PayerId?.Dispose();
            Pwdl?.Dispose();
            Physician?.Dispose();
            Additional?.Dispose();
            base.OnDisposing();
        }
    }
}
