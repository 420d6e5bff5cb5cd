/*
 * Turns a free-text search term into a ZusInsuredPerson, together with flags saying whether it
 * read as a valid PESEL or passport number. Validate clears Person at once, stores the term, and
 * starts the semaphore. The semaphore runs TryValidateAsync, which reads the stored term, calls
 * the identifier extractor, and writes the results. Because the term lives in a field, a run
 * always works on the latest term passed to Validate.
 */
using FENLEVIA.Valsatra.Model.Common;
using FENLEVIA.WPF.Components.Base;
using FENLEVIA.WPF.Components.Components.ExecutionSemaphore;
using FENLEVIA.Zwolnienia.Client.Infrastructure.Business;
using FENLEVIA.Zwolnienia.Client.Infrastructure.Model;
using System;
using System.Threading.Tasks;

namespace FENLEVIA.Zwolnienia.Client.Components.FindPatient.PatientIdValidator
{
    public class PatientIdValidatorViewModel : ValidatingViewModel
    {
        private ZusInsuredPerson _Person;
        public ZusInsuredPerson Person
        {
            get => _Person;
            set
            {
                if (!ReferenceEquals(_Person, value))
                {
                    _Person = value;
                    NotifyOfPropertyChange(() => Person);
                }
            }
        }

        private bool _IsPeselValid;
        public bool IsPeselValid
        {
            get => _IsPeselValid;
            set
            {
                if (_IsPeselValid != value)
                {
                    _IsPeselValid = value;
                    NotifyOfPropertyChange(() => IsPeselValid);
                }
            }
        }

        private bool _IsPolishPassportValid;

        public bool IsPolishPassportValid
        {
            get => _IsPolishPassportValid;
            set
            {
                if (_IsPolishPassportValid != value)
                {
                    _IsPolishPassportValid = value;
                    NotifyOfPropertyChange(() => IsPolishPassportValid);
                }
            }
        }


        private readonly IPersonIdentifierExtractor _personExtractor;
        
        public ExecutionSemaphoreViewModel Semaphore { get; }


        public PatientIdValidatorViewModel(
            BaseInjectionParameters p,
            IExecutionSemaphoreViewModelFactory semaphoreFactory,
            IPersonIdentifierExtractor personExtractor,
            Action onValidatedValuesChanged = null) : base(p, onValidatedValuesChanged)
        {
            _personExtractor = personExtractor;
            // The execution semaphore owns the background run of TryValidateAsync. The 100 is
            // passed through as given.
            Semaphore = semaphoreFactory.Create(TryValidateAsync, 100);
        }

        private async Task TryValidateAsync()
        {
            // An empty or whitespace-only term skips extraction and is treated as a null result.
            var result = string.IsNullOrWhiteSpace(_searchTerm)
                ? null
                : await _e.ExecuteAsync(() => _personExtractor.ExtractPerson(_searchTerm), this);

            // A null result sets both flags to false and Person to null. These lines write the
            // backing fields directly, so the per-property change notifications are not raised
            // here; only OnSet(true) follows.
            _IsPeselValid = result?.IsPeselValid ?? false;
            _IsPolishPassportValid = result?.IsPassportValid ?? false;
            _Person = result?.Person;

            OnSet(true);
        }


        private string _searchTerm;

        public void Validate(string searchTerm)
        {
            // Clearing Person through the property raises a notification, so a stale person from
            // the previous term cannot be used while the new extraction is pending.
            Person = null;
            _searchTerm = searchTerm;
            Semaphore.StartAsync();
        }

        protected override void OnDisposing()
        {
            // The semaphore is disposed before the base view model.
            Semaphore.Dispose();
            base.OnDisposing();
        }
    }
}
