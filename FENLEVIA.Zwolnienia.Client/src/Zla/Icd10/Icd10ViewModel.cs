/*
 * Holds one ICD-10 diagnosis code for a form, keeps it validated and upper-cased on read, and
 * fetches matching entries from an injected IIcd10Finder. Whether an empty code is an error
 * depends on NotNull, so changing NotNull re-raises validation for Code. A typed code goes through
 * the Code setter, while a chosen entry goes through RequestPick, which writes the field directly
 * and then hands the entry to the optional callback given at construction. Disposal drops that
 * callback, so the owner stops receiving picks.
 */
using FENLEVIA.Valsatra.Model;
using FENLEVIA.WPF.Components.Base;
using FENLEVIA.WPF.Components.Components.ExecutionSemaphore;
using FENLEVIA.WPF.Validation.API.Attributes;
using FENLEVIA.Zwolnienia.Client.Infrastructure.Business.Providers;
using FENLEVIA.Zwolnienia.Client.Infrastructure.Validation.Attributes;
using System;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
#nullable enable
namespace FENLEVIA.Zwolnienia.Client.Zla.Icd10
{
    public class Icd10ViewModel : ValidatingViewModel
    {
        string? _Code;
        ZusStatisticalDiseaseCodeDto[]? _Suggestions;
        long _TotalSuggestionsCount;
        bool _NotNull;
        private Action<ZusStatisticalDiseaseCodeDto>? _diagnosisPickedCallback;
        private readonly IIcd10Finder _icd10Finder;
        /// <summary>
        /// Required only while NotNull is true; the Icd10Code rule applies to whatever value is
        /// stored.
        /// </summary>
        [Conditional(nameof(NotNull), typeof(NotNullAttribute))]
        [Icd10Code]
        public string? Code
        {
            get { return _Code; }
            set
            {
                // The comparison uses the raw value, so setting "a01" while "A01" is stored counts
                // as a change and stores "A01" again with a validation notification.
                if (_Code != value)
                {
                    _Code = value?.ToUpper();
                    NotifyOfValidatedPropertyChange(() => Code);
                }
            }
        }

        public ZusStatisticalDiseaseCodeDto[]? Suggestions
        {
            get { return _Suggestions; }
            set
            {
                if (_Suggestions != value)
                {
                    _Suggestions = value;
                    NotifyOfPropertyChange(() => Suggestions);
                    // AnySuggestion has no field of its own and is derived from Suggestions, so
                    // its change must be announced here.
                    NotifyOfPropertyChange(() => AnySuggestion);
                }
            }
        }

        public long TotalSuggestionsCount
        {
            get { return _TotalSuggestionsCount; }
            set
            {
                if (_TotalSuggestionsCount != value)
                {
                    _TotalSuggestionsCount = value;
                    NotifyOfPropertyChange(() => TotalSuggestionsCount);
                }
            }
        }

        /// <summary>
        /// False both for null and for an empty array.
        /// </summary>
        public bool AnySuggestion => Suggestions?.Any() == true;
        public bool NotNull
        {
            get { return _NotNull; }
            set
            {
                if (_NotNull != value)
                {
                    _NotNull = value;
                    NotifyOfPropertyChange(() => NotNull);
                    // Code's requirement depends on this flag, so Code is revalidated whenever the
                    // flag flips.
                    NotifyOfValidatedPropertyChange(() => Code);
                }
            }
        }
        /// <summary>
        /// Exposes the lookup as a delegate so a view can call it with typed text and bind the
        /// returned sequence.
        /// </summary>
        public Func<string, System.Collections.IEnumerable> CodesSuggestionsProvider => GetIcd10Suggestions;

        public Icd10ViewModel(BaseInjectionParameters p, IIcd10Finder icd10Finder, IExecutionSemaphoreViewModelFactory semaphoreFactory,
            string? code = null, bool notNull = true, Action? onValidatedValuesChanged = null
            , Action<ZusStatisticalDiseaseCodeDto>? diagnosisPickedCallback = null) : base(p, onValidatedValuesChanged)
        {
            NotNull = notNull;
            _icd10Finder = icd10Finder;
            _diagnosisPickedCallback = diagnosisPickedCallback;
            if (!string.IsNullOrEmpty(code))
            {
                // Set stores the code as given, without the setter's upper-casing, and passes
                // false as performValidation to OnSet.
                Set(code, false);
            }
        }

        public void SetNotNull(bool notNull)
        {
            NotNull = notNull;
        }

        public async Task RequestPick(ZusStatisticalDiseaseCodeDto dto)
        {
            // Writes the field rather than the property, so there is no equality check or
            // upper-casing; a null dto gives a null code and is still forwarded to the callback.
            _Code = dto?.Code;
            NotifyOfValidatedPropertyChange(() => Code);
            OnDiagnosisPicked(dto);
        }

        private void OnDiagnosisPicked(ZusStatisticalDiseaseCodeDto dto)
        {
            _diagnosisPickedCallback?.Invoke(dto);
        }

        public System.Collections.IEnumerable GetIcd10Suggestions(string phrase)
        {
            var obj = _e.Execute(() =>
            {
                return _icd10Finder.Find(Code);
            });

            // Both values come from the same result; with no result Suggestions becomes null and
            // the count 0.
            Suggestions = obj?.Results;
            TotalSuggestionsCount = obj?.TotalCount ?? 0;
            return obj?.Results;
        }

        private void Set(string code, bool performValidation = false)
        {
            _Code = code;
            OnSet(performValidation);
        }

        public string? Get()
        {
            // Upper-cases again because Set and RequestPick can store a code that bypassed the
            // setter's conversion.
            return Code?.ToUpper();
        }

        protected override void OnDisposing()
        {
            _diagnosisPickedCallback = null;
            base.OnDisposing();
        }

    }
}
