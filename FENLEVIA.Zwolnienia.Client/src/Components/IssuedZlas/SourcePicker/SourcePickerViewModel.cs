/*
 * Offers a fixed pair of ZLA sources, KSI then PUE, and holds the selected one, starting with the
 * first. Source is validated as non-null. Assigning a different Source raises a validated property
 * change and then starts the supplied callback. The view model owns the source view models it
 * creates and disposes them with itself.
 */
using FENLEVIA.Common.Extensions;
using FENLEVIA.WPF.Validation.API.Attributes;
using FENLEVIA.Zwolnienia.Client.Components.IssuedZlas.SourcePicker.Source;
using System;
using System.Linq;
using System.Threading.Tasks;
using FENLEVIA.WPF.Components.Base;

namespace FENLEVIA.Zwolnienia.Client.Components.IssuedZlas.SourcePicker
{
    public class SourcePickerViewModel : ValidatingViewModel
    {
        private ZlaSourceViewModel _Source;
        private readonly Func<Task> _onChangedTaskFactory;

        public ZlaSourceViewModel[] Sources { get; }

        [NotNull]
        public ZlaSourceViewModel Source
        {
            get => _Source;
            set
            {
                // Assigning the current value again raises no notification and does not start the
                // callback.
                if (_Source != value)
                {
                    _Source = value;
                    NotifyOfValidatedPropertyChange( () => Source);
                    // The returned task is not awaited, so the setter returns before the
                    // callback's work completes.
                    _onChangedTaskFactory?.Invoke();
                }
            }
        }

        public SourcePickerViewModel(BaseInjectionParameters p,
            IZlaSourceViewModelFactory sourceFactory,
            KsiSourceDefinition ksiSource,
            PueSourceDefinition pueSource,
            Func<Task> onChangedTaskFactory = null,
            Action onValidatedValuesChanged = null)
            : base(p, onValidatedValuesChanged)
        {
            _onChangedTaskFactory = onChangedTaskFactory;
            Sources = new[]
            {
                sourceFactory.Create(ksiSource),
                sourceFactory.Create(pueSource)
            };
            // Setting the field directly selects the KSI source without raising a change or
            // starting the callback during construction.
            _Source = Sources?.FirstOrDefault();
        }

        protected override void OnDisposing()
        {
            // Sources were created here, so this view model disposes them.
            Sources?.DisposeAll();

            base.OnDisposing();
        }
    }
}
