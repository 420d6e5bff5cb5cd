/*
 * Drives a patient search. Each change of the search term is handed to PersonValidator, which
 * resolves the term into a person in the background. RequestSearch takes that person, finds
 * issuing suggestions, wraps each one as a view model, and preselects the first.
 * RequestPreviewZlas opens the ZLA screen for the first suggestion that carries a patient.
 * RequestPick hands a chosen suggestion to the caller's callback. The Suggestions array owns its
 * items: replacing or clearing it disposes the previous ones.
 */
using FENLEVIA.Zwolnienia.Client.Components.FindPatient.PatientIdValidator;
using FENLEVIA.Zwolnienia.Client.Components.FindPatient.PatientSuggestion;
using FENLEVIA.Zwolnienia.Client.Infrastructure.Business;
using FENLEVIA.WPF.Components.Base;
using FENLEVIA.WPF.Components.Interfaces;
using FENLEVIA.Zwolnienia.Client.Screens.PatientZlas;
using System;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using FENLEVIA.Common.Extensions;
using FENLEVIA.Zwolnienia.Client.Infrastructure;

namespace FENLEVIA.Zwolnienia.Client.Components.FindPatient
{
    public class FindPatientViewModel : ValidatingViewModel
    {
        private string _SearchTerm;
        private PatientSuggestionViewModel[] _Suggestions;
        private PatientSuggestionViewModel _Selected;

        private readonly IPatientSuggestionViewModelFactory _suggestionFactory;
        private readonly ITextIssuingZlaSuggestionsFinder _suggestionFinder;
        private readonly IPatientZlasScreenViewModelFactory _zlasFactory;

        private Action<PatientSuggestionViewModel> _suggestionPickedCallback;


        public Action<object> RequestPickAction
        {
            // Adapter for view bindings that pass an untyped item. Anything that is not a
            // suggestion arrives as null, so RequestPick falls back to Selected.
            get => suggestion => RequestPick(suggestion as PatientSuggestionViewModel);
        }


        public string SearchTerm
        {
            get => _SearchTerm;
            set
            {
                if (_SearchTerm != value)
                {
                    _SearchTerm = value;
                    // Validation is started before the change notification, so PersonValidator has
                    // already cleared its Person when bindings react.
                    OnSearchTermChanged();
                    NotifyOfPropertyChange(() => SearchTerm);
                }
            }
        }

        public PatientSuggestionViewModel[] Suggestions
        {
            get => _Suggestions;
            set
            {
                if (_Suggestions != value)
                {
                    // The old suggestion view models are disposed before being dropped. This also
                    // happens when the array is set to null.
                    _Suggestions?.DisposeAll();
                    _Suggestions = value;
                    NotifyOfPropertyChange(() => Suggestions);
                }
            }
        }
        
        public PatientSuggestionViewModel Selected
        {
            get => _Selected;
            set
            {
                if (!ReferenceEquals(_Selected, value))
                {
                    _Selected = value;
                    NotifyOfPropertyChange(() => Selected);
                }
            }
        }

        public PatientIdValidatorViewModel PersonValidator { get; }

        public FindPatientViewModel(
            BaseInjectionParameters p,
            IPatientSuggestionViewModelFactory suggestionFactory,
            ITextIssuingZlaSuggestionsFinder suggestionFinder,
            IPatientIdValidatorViewModelFactory validatorFactory,
            IPatientZlasScreenViewModelFactory zlasFactory,
            Action<PatientSuggestionViewModel> suggestionPickedCallback = null,
            Action onValidatedValuesChanged = null)
            : base(p, onValidatedValuesChanged)
        {
            _zlasFactory = zlasFactory;
            _suggestionPickedCallback = suggestionPickedCallback;
            _suggestionFinder = suggestionFinder;
            _suggestionFactory = suggestionFactory;

            // When the validator's validated values change, this view model is told that its inner
            // PersonValidator changed.
            PersonValidator = validatorFactory.Create(
                () => NotifyInnerValidation(() => PersonValidator));
        }


        private void OnSearchTermChanged()
        {
            PersonValidator.Validate(SearchTerm);
        }

        public async Task RequestSearch()
        {
            // Person is null until the validator's background extraction completes with a result.
            // A search requested before then, or on an unrecognised term, clears Suggestions
            // instead of searching.
            var person = PersonValidator?.Person;

            Suggestions = person is null
                ? null
                : await _e
                .ExecuteAsync(
                    () =>
                    {
                        var suggestions = _suggestionFinder.Find(person);
                        // A null result from the finder flows through as null, so Suggestions
                        // becomes null rather than an empty array.
                        var models = suggestions?.Select(s => _suggestionFactory.Create(s));

                        return models?.ToArray();
                    },
                    this);

            // Preselects the first suggestion, or null when there are none.
            Selected = Suggestions?.FirstOrDefault();
        }

        public async Task RequestPreviewZlas()
        {
                
            var patient = Suggestions
                ?.FirstOrDefault(s => s.Patient != null)
                ?.Patient;

            // With no suggestion carrying a patient, nothing is opened.
            if (patient is null) return;

            var zlas = await _e
                .ExecuteAsync(
                    () => _zlasFactory.Create(new Valsatra.Model.Common.ZusInsuredPerson(
                        patient.Pesel,
                        patient.Passport)),
                    this);

            _n.RequestWindow(zlas);
        }

        public async Task RequestClear()
        {
            // Setting SearchTerm to null also restarts validation, which resets the validator's
            // Person. Setting Suggestions to null disposes the current items.
            SearchTerm = null;
            Suggestions = null;
        }


        public void RequestPick(PatientSuggestionViewModel suggestion = null)
        {
            // An explicit suggestion wins. Otherwise the current Selected is used, so the callback
            // can receive null when nothing is selected.
            suggestion = suggestion ?? Selected;
            _suggestionPickedCallback?.Invoke(suggestion);
        }

        protected override void OnDisposing()
        {
            Suggestions?.DisposeAll();
            PersonValidator?.Dispose();
            base.OnDisposing();
        }
    }
}
