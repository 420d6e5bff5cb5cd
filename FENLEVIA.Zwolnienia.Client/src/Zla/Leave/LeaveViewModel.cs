/*
 * Gathers the leave part of a form: leave and hospitalization date ranges, stationary stay, days
 * in hospital, a physician recommendation, a caretaker, extra codes and an ICD-10 diagnosis. The
 * constructor builds each child through an injected factory and gives each a callback that reports
 * its validation back here; period and ICD-10 values prefer the KedZlaData over the
 * ZlaLeaveDataDto. Children then drive one another: caretaker data decides whether the ICD-10 code
 * is required, leave dates bound the hospitalization dates, and picking a diagnosis asks Codes for
 * suggestions using the insured person and the leave start date. Get assembles a KedZlaData from
 * all parts, and disposal releases the callbacks and every child.
 */
using FENLEVIA.Common.Helpers;
using FENLEVIA.Valsatra.Model;
using FENLEVIA.Valsatra.Model.Common;
using FENLEVIA.Valsatra.Model.Documents.DocumentEntities;
using FENLEVIA.WPF.Components.Base;
using FENLEVIA.WPF.Validation.API.Attributes;
using FENLEVIA.Zwolnienia.Client.Components.DatePeriod;
using FENLEVIA.Zwolnienia.Client.Zla.Caretaker;
using FENLEVIA.Zwolnienia.Client.Zla.Codes;
using FENLEVIA.Zwolnienia.Client.Zla.Icd10;
using System;
using System.Threading.Tasks;
#nullable enable
namespace FENLEVIA.Zwolnienia.Client.Zla.Leave
{
    public class LeaveViewModel : ValidatingViewModel
    {
        bool _NeedsBackwardReason;
        string _BackwardReason;


        bool _StationaryStay;
        int? _DaysInHospital;
        PhysicianRecommendation? _Recommendation;

        /// <summary>
        /// Supplies the insured person on demand; if it is null or returns null, no code
        /// suggestions are requested.
        /// </summary>
        private Func<ZusInsuredPerson?> _insuredPersonProviderFunc;
        /// <summary>
        /// Invoked when StationaryStay changes and when the leave dates change.
        /// </summary>
        Action? _onValidationBasisChanged;
        public DatePeriodViewModel LeavePeriod { get; }
        public DatePeriodViewModel HospitalizationPeriod { get; }
        public bool NeedsBackwardReason
        {
            get { return _NeedsBackwardReason; }
            set
            {
                if (_NeedsBackwardReason != value)
                {
                    _NeedsBackwardReason = value;
                    NotifyOfPropertyChange(() => NeedsBackwardReason);
                    // BackwardReason is required only while this flag is true, so it is
                    // revalidated whenever the flag flips.
                    NotifyOfValidatedPropertyChange(() => BackwardReason);
                }
            }
        }
        [Conditional(nameof(NeedsBackwardReason), typeof(NotNullAttribute))]
        public string BackwardReason
        {
            get { return _BackwardReason; }
            set
            {
                if (_BackwardReason != value)
                {
                    _BackwardReason = value;
                    NotifyOfValidatedPropertyChange(() => BackwardReason);
                }
            }
        }
        public bool StationaryStay
        {
            get { return _StationaryStay; }
            set
            {
                if (_StationaryStay != value)
                {
                    _StationaryStay = value;
                    NotifyOfPropertyChange(() => StationaryStay);
                    // Beyond the usual notification, the owner and the parent are told, since
                    // StationaryStay also decides whether Get includes the hospitalization period.
                    _onValidationBasisChanged?.Invoke();
                    NotifyParent();
                }
            }
        }


        public int? DaysInHospital
        {
            get { return _DaysInHospital; }
            set
            {
                if (_DaysInHospital != value)
                {
                    _DaysInHospital = value;
                    // Plain notification only, as DaysInHospital carries no validation rule here.
                    NotifyOfPropertyChange(() => DaysInHospital);
                }
            }
        }

        public CaretakerViewModel Caretaker { get; }

        [NotNull]
        public PhysicianRecommendation? Recommendation
        {
            get { return _Recommendation; }
            set
            {
                if (_Recommendation != value)
                {
                    _Recommendation = value;
                    NotifyOfValidatedPropertyChange(() => Recommendation);
                }
            }
        }
        public CodesViewModel Codes { get; }
        public Icd10ViewModel Icd10 { get; }

        /// <summary>
        /// Every PhysicianRecommendation value, offered as the choices for Recommendation.
        /// </summary>
        public PhysicianRecommendation[] RecommendationOptions { get; } = EnumHelper.GetValues<PhysicianRecommendation>();
        public LeaveViewModel(BaseInjectionParameters p, ICaretakerViewModelFactory caretakerFactory, IDatePeriodViewModelFactory periodFactory,
            ICodesViewModelFactory codesFactory, IIcd10ViewModelFactory icd10Factory, ZlaLeaveDataDto? dto = null, KedZlaData? zlaData = null,
            string? backwardReason = null, Action? onValidationBasisChanged = null, Action? onValidatedValuesChanged = null
            , Func<ZusInsuredPerson?>? insuredPersonProviderFunc = null) : base(p, onValidatedValuesChanged)
        {
            _insuredPersonProviderFunc = insuredPersonProviderFunc;
            _onValidationBasisChanged = onValidationBasisChanged;
            Codes = codesFactory.Create(zlaData?.Codes, () =>
            {
                NotifyInnerValidation(() => Codes);
            });
            Caretaker = caretakerFactory.Create(dto?.Caretaker, zlaData?.CareTaker, OnCarekaterChanged);
            // Only the leave period gets a date-change callback, which rebounds the
            // hospitalization period; it is created with true as the fourth argument, the
            // hospitalization period with false.
            LeavePeriod = periodFactory.Create(zlaData?.LeavePeriod ?? dto?.LeavePeriod, Translations.Get("LeaveFromLabel"), Translations.Get("LeaveToLabel"), true, OnLeaveDatesChangedAsync, () => NotifyInnerValidation(() => LeavePeriod));
            HospitalizationPeriod = periodFactory.Create(zlaData?.HospitalizationPeriod ?? dto?.HospitalizationPeriod, Translations.Get("HospitalizationFromLabel"), Translations.Get("HospitalizationToLabel"), false, null, () => NotifyInnerValidation(() => HospitalizationPeriod));
            // Only the second bound is set, to today plus four days; for example, on the 10th of a
            // month it is the 14th.
            LeavePeriod.SetBoundDates(null, DateTime.Today.AddDays(4), null, null);
            // Must come after Caretaker because it reads HasData: a caretaker with data gives
            // notNull false, so the code becomes optional.
            Icd10 = icd10Factory.Create(zlaData?.Icd10Code?.Icd10Code ?? dto?.Icd10Code, !Caretaker.HasData, () => NotifyInnerValidation(() => Icd10), icd => TrySuggestCodesAsync(icd));

            // Written to the field, so construction raises no validation notification for it.
            _BackwardReason = backwardReason;
            if (dto != null)
            {
                // The dto is applied before zlaData, but the two Set overloads write different
                // fields, so neither overwrites the other.
                Set(dto, false);
            }
            if (zlaData != null)
            {
                Set(zlaData, false);
            }
        }

        private void OnCarekaterChanged()
        {
            // Keeps the ICD-10 requirement in step with the caretaker: the code is required only
            // while the caretaker has no data.
            Icd10.SetNotNull(!Caretaker.HasData);
            NotifyInnerValidation(() => Caretaker);
        }

        public async Task ClearRecommendation()
        {
            Recommendation = null;
        }
        /// <summary>
        /// Does nothing unless a person is available, the picked code is non-empty and the leave
        /// period has a start date.
        /// </summary>
        private async Task TrySuggestCodesAsync(ZusStatisticalDiseaseCodeDto obj)
        {
            if (_insuredPersonProviderFunc?.Invoke() is { } person)
            {
                if (!string.IsNullOrEmpty(obj?.Code))
                {
                    var code = obj.Code;
                    if (LeavePeriod?.From?.Date is { } startDate)
                    {
                        await Codes?.TrySuggestCodesAsync(person, startDate, code);
                    }
                }
            }
        }

        private void Set(KedZlaData zlaData, bool performValidation = true)
        {
            // Fields are written directly, so no property notifications, validation-basis callback
            // or parent notification fire; the constructor passes false as performValidation.
            _StationaryStay = zlaData?.StationaryZOZStay ?? false;
            _Recommendation = zlaData?.Recommendation;
            OnSet(performValidation);
        }

        private void Set(ZlaLeaveDataDto dto, bool performValidation = true)
        {
            _DaysInHospital = dto?.DaysInHospital;
            OnSet(performValidation);
        }

        private void OnDatesChanged()
        {
            _onValidationBasisChanged?.Invoke();
        }

        private void OnLeaveDatesChangedAsync()
        {
            // Hospitalization bounds come from the leave start and end, passed in the first and
            // fourth positions; missing leave dates pass null.
            HospitalizationPeriod.SetBoundDates(LeavePeriod?.From, null, null, LeavePeriod?.To);
            OnDatesChanged();
        }

        public KedZlaData Get()
        {
            // The hospitalization period is included only while StationaryStay is false; with
            // StationaryStay true, null is passed in its place.
            return new KedZlaData(LeavePeriod!.Get()!, !StationaryStay ? HospitalizationPeriod.Get() : null,
                StationaryStay, Recommendation, Codes.Get(), Icd10.Get(), Caretaker.Get());
        }

        protected override void OnDisposing()
        {
            // Callbacks are cleared first, then each child view model is disposed before the base
            // class.
            _insuredPersonProviderFunc = null;
            _onValidationBasisChanged = null;
            LeavePeriod?.Dispose();
            HospitalizationPeriod?.Dispose();
            Codes?.Dispose();
            Icd10?.Dispose();
            Caretaker?.Dispose();
            base.OnDisposing();
        }
    }
}
