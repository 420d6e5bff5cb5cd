/*
 * Hosts the UPP component for one document ID and an optional kind, and closes the page with true
 * once the component's request reports success.
 */
using FENLEVIA.Valsatra.Model;
using FENLEVIA.Valsatra.Model.Enums;
using FENLEVIA.WPF.Components.Base;
using FENLEVIA.WPF.Components.Interfaces;
using FENLEVIA.Zwolnienia.Client.Components.ZlaUpp;
using System.Threading.Tasks;

namespace FENLEVIA.Zwolnienia.Client.Screens.RequestUpp
{
    public class RequestUppViewModel : PageBase
    {
        public ZlaUppViewModel Upp { get; }

        public RequestUppViewModel(BaseInjectionParameters p, IZlaUppViewModelFactory uppFactory,
            ZlaIdDto zlaId, DocumentKind? kind = null)
            : base(p)
        {
            DisplayName = "Pobierz UPP";
            // The component is created in the constructor through _e.Execute, and the caller's
            // kind, possibly null, is passed straight to the component factory.
            Upp = _e.Execute(() => uppFactory.Create(zlaId, kind, null));
        }
        public async Task RequestUpp()
        {
            if (!await Upp.RequestUpp()) return;
            CloseView(true);
        }

        public async Task RequestClose() => CloseView(true);

        protected override void OnDisposing()
        {
            Upp?.Dispose();
            base.OnDisposing();
        }
    }
}
