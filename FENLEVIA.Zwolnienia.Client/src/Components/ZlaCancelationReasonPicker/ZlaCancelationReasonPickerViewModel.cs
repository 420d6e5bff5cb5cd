/*
 * Holds the cancellation reasons loaded from the reasons provider and the reason the user selects,
 * which is a required, validated value. The constructor starts the load, and Reasons is filled
 * when the call completes. Reasons raises plain change notifications. Reason raises validated
 * ones, so only the selection takes part in validation.
 */
using System;
using System.Threading.Tasks;

using FENLEVIA.WPF.Components.Base;

using FENLEVIA.Zwolnienia.Client.Infrastructure.Business.Providers;

using FENLEVIA.Valsatra.Model;

namespace FENLEVIA.Zwolnienia.Client.Components.ZlaCancelationReasonPicker
{
    public class ZlaCancelationReasonPickerViewModel : ValidatingViewModel
    {
        private ZusCancellationReasonDto[] _Reasons;
        private ZusCancellationReasonDto _Reason;

        private readonly IZlaCancellationReasonsProvider _reasonsProvider;

        //PROPERTIES

        public ZusCancellationReasonDto[] Reasons 
        { 
            get => _Reasons; 
            set
            {
                if (_Reasons != value)
                {
                    _Reasons = value;
                    NotifyOfPropertyChange(() => Reasons);
                }
            }
        }

        /// <summary>
        /// Validation fails while no reason is selected.
        /// </summary>
        [WPF.Validation.API.Attributes.NotNull]
        public ZusCancellationReasonDto Reason 
        { 
            get => _Reason; 
            set
            {
                if (_Reason != value)
                {
                    _Reason = value;
                    // Validated notification, unlike Reasons, so changing the selection
                    // re-evaluates the NotNull rule above.
                    NotifyOfValidatedPropertyChange(() => Reason);
                }
            }
        }

        //CTOR

        public ZlaCancelationReasonPickerViewModel
        (
            BaseInjectionParameters p,
            IZlaCancellationReasonsProvider reasonsProvider,
            
            Action onValidatedValuesChanged = null
        )
            : base(p, onValidatedValuesChanged)
        {
            _reasonsProvider = reasonsProvider;

            SetReasonsAsync();
        }

        //PRIVATE

        private async Task SetReasonsAsync()
        {
            // The loaded array goes through the Reasons setter, so the bound list is notified once
            // it arrives.
            Reasons = await _e.ExecuteAsync(() => _reasonsProvider.Get());
        }
    }
}
