/*
 * Holds the quick-search text and a source picker for issued Zla searches, and lets the owner run
 * the search and read criteria parsed from the text. The optional search callback is shared:
 * RequestSearch invokes it and the source picker receives the same one. Each source picker change
 * triggers inner validation for SourcePicker.
 */
namespace FENLEVIA.Zwolnienia.Client.Components.IssuedZlas.Finder
{
    using AdvancedCriteria;
    using SourcePicker;
    using System;
    using System.Threading.Tasks;
    using WPF.Components.Base;
    using WPF.Components.Components.ExecutionSemaphore;

    public class IssuedZlasFinderViewModel : ValidatingViewModel
    {
        private string _QuickFilterText;
        private readonly Func<Task> _searchRequestedTaskFactory;
        public SourcePickerViewModel SourcePicker { get; }
        public string QuickFilterText {
            get => _QuickFilterText;
            set
            {
                // Notifies only on a real change, so setting the same text raises no event.
                if (_QuickFilterText != value)
                {
                    _QuickFilterText = value;
                    NotifyOfPropertyChange(() => QuickFilterText);
                }
            }
        }
        private readonly BaseFilteringConditionExtractor _defaultCriteriaExtractor = new BaseFilteringConditionExtractor();

        public IssuedZlasFinderViewModel(BaseInjectionParameters p, IExecutionSemaphoreViewModelFactory semaphoreFactory, SourcePicker.ISourcePickerViewModelFactory sourcePickerFactory, Func<Task> searchRequestedTaskFactory = null)
            : base(p)
        {
            _searchRequestedTaskFactory = searchRequestedTaskFactory;

            SourcePicker = sourcePickerFactory.Create(searchRequestedTaskFactory, () => NotifyInnerValidation(() => SourcePicker));
        }

        public Task RequestSearch()
        {
            // With no callback a completed task comes back, so awaiting callers continue at once.
            return _searchRequestedTaskFactory?.Invoke() ?? Task.FromResult(true);
        }

        public FilteringCriteriumCDto[] ExtractDefaultCriteria()
        {
            // Returns null when the text is blank or yields no recognised criterion.
            return _defaultCriteriaExtractor.Parse(QuickFilterText);
        }

        protected override void OnDisposing()
        {
            SourcePicker?.Dispose();

            base.OnDisposing();
        }
    }
}
