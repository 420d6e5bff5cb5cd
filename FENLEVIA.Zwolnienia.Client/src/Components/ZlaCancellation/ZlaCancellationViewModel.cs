/*
 * Builds the cancellation form for one ZLA and sends the cancellation request. It creates child
 * view models for the reason picker, the cancellation-possibility check and the connected ZLAs for
 * the given id. The reason picker and the possibility check report their validation changes back
 * here through callbacks. RequestZlaCancellation combines the children's values into one canceller
 * call. Disposing this view model disposes all three children.
 */
using System;
using System.Threading.Tasks;
using System.Linq;

using FENLEVIA.WPF.Components.Base;

using FENLEVIA.Zwolnienia.Client.Infrastructure.Business.Persistors;
using FENLEVIA.Zwolnienia.Client.Components.ZlaCancelationReasonPicker;
using FENLEVIA.Zwolnienia.Client.Components.ZlaCancellationPossibility;
using FENLEVIA.Zwolnienia.Client.Components.ConnectedZlas;

using FENLEVIA.Valsatra.Model;

namespace FENLEVIA.Zwolnienia.Client.Components.ZlaCancellation
{
    public class ZlaCancellationViewModel : ValidatingViewModel
    {
        private string _AdditionalInfo;

        private readonly IZlaCanceller _canceller;

        //PROPERTIES
        public ZlaCancellationPossibilityViewModel CancellationPossibility { get; }
        public ConnectedZlasViewModel ConnectedZlas { get; }
        public ZlaCancelationReasonPickerViewModel Reason { get; }

        [WPF.Validation.API.Attributes.NotNull]
        public string AdditionalInfo 
        { 
            get => _AdditionalInfo; 
            set
            {
                if (_AdditionalInfo != value)
                {
                    _AdditionalInfo = value;
                    // Validated notification, so edits re-check the NotNull rule on this property.
                    NotifyOfValidatedPropertyChange(() => AdditionalInfo);
                }
            }
        }

        //CTOR
        public ZlaCancellationViewModel
        (
            BaseInjectionParameters p,
            IZlaCancelationReasonPickerViewModelFactory cancellationReasonPickerFactory,
            IZlaCancellationPossibilityViewModelFactory possibilityFactory,
            IConnectedZlasViewModelFactory connectedZlasFactory,

            IZlaCanceller canceller,
            ZlaIdDto zlaId,

            Action onValidatedValuesChanged = null
        )
            : base(p, onValidatedValuesChanged)
        {
            _canceller = canceller;

            // Each callback forwards a child's validation change through NotifyInnerValidation so
            // this view model's validity reflects nested values. ConnectedZlas is created without
            // such a callback.
            Reason = cancellationReasonPickerFactory.Create(() =>
            {
                NotifyInnerValidation(() => Reason);
            });
            CancellationPossibility = possibilityFactory.Create(zlaId, () =>
            {
                NotifyInnerValidation(() => CancellationPossibility);
            });
            ConnectedZlas = connectedZlasFactory.Create(zlaId);
        }

        //METHODS

        public async Task<bool> RequestZlaCancellation()
        {
            // Compared with true, so null counts like false and the canceller is never called.
            if (CancellationPossibility.CanBeCancelled != true)
                return false;

            var reason = Reason?.Reason;
            // A missing reason is passed on as null rather than failing here. Otherwise it is
            // converted into the model type using the picker's Code and Name.
            var convertedReason = reason == null ? null : new FENLEVIA.Valsatra.Model.Documents.DocumentEntities.KedCancelationReason(reason.Code, reason.Name);

            var id = CancellationPossibility.Id;
            // If the child or its selection is null, this yields an empty sequence, so only the
            // main id is sent.
            var connectedIds = ConnectedZlas?.SelectedZlas?.Select(z => z.Id.GetDto()) ?? new ZlaIdDto[0];

            // The main id always comes first; for main id A with connected B and C selected, this
            // gives [A, B, C].
            var allToCancel = new ZlaIdDto[] { id }.Concat(connectedIds).ToArray();

            return await _e.ExecuteAsync(() =>
            {
                _canceller.CancelAllZla(convertedReason, AdditionalInfo, allToCancel);
            }, this);
        }

        protected override void OnDisposing()
        {
            // These children were created by this view model's factories, so it disposes them.
            Reason?.Dispose();
            CancellationPossibility?.Dispose();
            ConnectedZlas?.Dispose();

            base.OnDisposing();
        }
    }
}
