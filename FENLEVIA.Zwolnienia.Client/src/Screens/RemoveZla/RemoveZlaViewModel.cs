/*
 * Hosts the cancellation component for one document ID. After a successful cancellation request it
 * asks IssuedDialogRequestor to show a message, and an OK answer to that message closes the page
 * with true.
 */
using FENLEVIA.Valsatra.Model;
using FENLEVIA.WPF.Common.Controls.Model;
using FENLEVIA.WPF.Components.Base;
using FENLEVIA.Zwolnienia.Client.Components.ZlaCancellation;
using System;
using System.Threading.Tasks;

namespace FENLEVIA.Zwolnienia.Client.Screens.RemoveZla
{
    public class RemoveZlaViewModel : PageBase
    {
        public ZlaCancellationViewModel Cancellation { get; }

        public Requestor IssuedDialogRequestor { get; } = new Requestor();

        public RemoveZlaViewModel(
            BaseInjectionParameters p,
            IZlaCancellationViewModelFactory cancellationFactory,
            ZlaIdDto zlaId)
            : base(p)
        {
            DisplayName = "Usuń ZLA";

            // The callback re-raises inner validation for Cancellation whenever the component
            // reports changed values. ValidateAll(false) then runs once, after Cancellation is
            // assigned.
            Cancellation = cancellationFactory.Create(zlaId, () =>
            {
                NotifyInnerValidation(() => Cancellation);
            });
            ValidateAll(false);
        }

        public async Task RequestCancelZla()
        {
            if (!await Cancellation.RequestZlaCancellation()) return;
            IssuedDialogRequestor.Request(new MessageRequestPayload(
                "Anulowano zwolnienia",
                "Żądanie anulowania zwolnień zostało poprawnie wysłane. Zwolnienia będą widoczne jako anulowane, gdy zakończy się ich przetwarzanie na serwerach ZUS.",
                TryCloseView));
        }

        public async Task RequestClose() => CloseView(true);

        /// <summary>
        /// Any answer other than OK leaves the page open. The completed task is returned only to
        /// match the callback's Task signature.
        /// </summary>
        private Task TryCloseView(System.Windows.MessageBoxResult arg)
        {
            if (arg == System.Windows.MessageBoxResult.OK) CloseView(true);
            return Task.FromResult(true);
        }

        protected override void OnDisposing()
        {
            Cancellation?.Dispose();
            IssuedDialogRequestor?.Dispose();
            base.OnDisposing();
        }
    }
}
