/*
 * Presents one issued document as two versions, Original and Copy, each built through the Zla
 * view-model factory, with Original selected first. The leave and payer text come only from the
 * Original side. The save and UPP commands act on whichever version is current. Disposal disposes
 * both versions before the base class runs.
 */
using FENLEVIA.Valsatra.Model;
using FENLEVIA.Valsatra.Model.Documents;
using FENLEVIA.Valsatra.Model.Enums;
using FENLEVIA.WPF.Components.Base;
using FENLEVIA.Zwolnienia.Client.Screens.RemoveZla;
using FENLEVIA.Zwolnienia.Client.Screens.RequestUpp;
using System.Linq;
using System.Threading.Tasks;

namespace FENLEVIA.Zwolnienia.Client.Screens.IssuedZlaSummary.SingleIssuedZla
{
    public class SingleIssuedZlaViewModel : ValidatingViewModel
    {
        private Zla.ZlaViewModel _CurrentVersion;

        private readonly IRemoveZlaViewModelFactory _removeFactory;
        private readonly Infrastructure.IO.IHtmlFilePersistor _htmlFilePersistor;
        private readonly IRequestUppViewModelFactory _uppFactory;

        public string LeaveString { get; }

        public string PayerString { get; }

        public Zla.ZlaViewModel[] Versions { get; }

        public Zla.ZlaViewModel CurrentVersion
        {
            get => _CurrentVersion;
            set
            {
                if (_CurrentVersion != value)
                {
                    _CurrentVersion = value;
                    NotifyOfPropertyChange(() => CurrentVersion);
                }
            }
        }

        public IssuedKedZlaPair ZlaPair { get; }

        public SingleIssuedZlaViewModel(
            BaseInjectionParameters p,
            KedZlaPair zlaPair,
            IRequestUppViewModelFactory uppFactory,
            IRemoveZlaViewModelFactory removeFactory,
            Zla.IZlaViewModelFactory zlaFactory,
            Infrastructure.IO.IHtmlFilePersistor htmlFilePersistor,
            System.Action onValidatedValuesChanged = null)
            : base(p, onValidatedValuesChanged)
        {
            _uppFactory = uppFactory;
            _removeFactory = removeFactory;
            _htmlFilePersistor = htmlFilePersistor;

            // A missing leave falls back to the fixed label, while PayerString simply stays null
            // when there is no payer.
            LeaveString = zlaPair?.Original?.Leave?.ToString() ?? "Zwolnienie";
            PayerString = zlaPair?.Original?.Payer?.ToString();

            // Versions always has two entries, even when zlaPair is null, because the factory is
            // then given null documents. Index 0, the Original, is the default selection.
            Versions = new Zla.ZlaViewModel[]
            {
                zlaFactory.Create(null, zlaPair?.Original, null),
                zlaFactory.Create(null, zlaPair?.Copy, null)
            };
            // Assigned to the field rather than the property, so no change notification is raised
            // during construction.
            _CurrentVersion = Versions?.FirstOrDefault();
        }

        public async Task RequestSaveCurrentAsync()
        {
            // Nothing is saved if no version is selected or if its Get returns null.
            var doc = CurrentVersion?.Get();
            if (doc == null) return;
            await _e.ExecuteAsync(() => _htmlFilePersistor.SaveFile(doc));
        }

        public async Task RequestUppAsync()
        {
            ZlaIdDto zlaId = CurrentVersion?.Id?.GetDto();
            if (zlaId == null) return;
            // The document kind is fixed to Zla here rather than chosen from the status. The
            // created view model is shown as a dialog and its result is not used.
            var zlaViewModel = await _e.ExecuteAsync(() => _uppFactory.Create(zlaId, DocumentKind.Zla));
            _n.RequestDialog(zlaViewModel);
        }

        protected override void OnDisposing()
        {
            TryDisposeVersions();
            base.OnDisposing();
        }

        private void TryDisposeVersions()
        {
            if (Versions == null) return;
            foreach (var version in Versions) version?.Dispose();
        }
    }
}
