/*
 * Shows one document as a page titled with the patient's given and family names, and offers
 * commands on it: cancel, issue, request UPP, save, and save a sanitized copy. The cancel and UPP
 * commands build a dialog view model through their factories and close the page when the dialog
 * returns true. Issuing closes the page once the issue requestor reports success. Both save
 * commands hand a document to the HTML file persistor. The wrapped document view model is disposed
 * with the page.
 */
using FENLEVIA.Valsatra.Model;
using FENLEVIA.Valsatra.Model.Enums;
using FENLEVIA.WPF.Components.Base;
using FENLEVIA.WPF.Components.Interfaces;
using FENLEVIA.Zwolnienia.Client.Infrastructure.Business;
using FENLEVIA.Zwolnienia.Client.Infrastructure.IO;
using FENLEVIA.Zwolnienia.Client.Screens.RemoveZla;
using FENLEVIA.Zwolnienia.Client.Screens.RequestUpp;
using System;
using System.Threading.Tasks;

namespace FENLEVIA.Zwolnienia.Client.Screens.PreviewZla
{
    public class PreviewZlaViewModel : PageBase
    {
        private readonly IRemoveZlaViewModelFactory _removeFactory;
        private readonly IRequestUppViewModelFactory _uppFactory;

        private readonly IHtmlFilePersistor _htmlFilePersistor;
        private readonly IIssuedZlasChangesNotifier _changesNotifier;
        private readonly IIssueRequestor _issueRequestor;

        public Zla.ZlaViewModel Zla { get; }

        public PreviewZlaViewModel(
            BaseInjectionParameters p,
            IRemoveZlaViewModelFactory removeFactory,
            IRequestUppViewModelFactory uppFactory,
            IHtmlFilePersistor htmlFilePersistor,
            IIssuedZlasChangesNotifier changesNotifier,
            Components.ConnectedZlas.IConnectedZlasViewModelFactory connectedFactory,
            IIssueRequestor issueRequestor,
            Zla.ZlaViewModel zla)
            : base(p)
        {
            _removeFactory = removeFactory;
            _uppFactory = uppFactory;

            _htmlFilePersistor = htmlFilePersistor;
            _changesNotifier = changesNotifier;
            _issueRequestor = issueRequestor;

            // A null zla or patient gives a title of a single space, because null strings
            // concatenate as empty.
            DisplayName = zla?.Patient?.GivenName + " " + zla?.Patient?.FamilyName;
            Zla = zla;
        }
        public async Task RequestCancelZla()
        {
            ZlaIdDto zlaId = Zla?.Id?.GetDto();
            if (zlaId == null) return;

            // CloseView(null) runs only when the dialog returns exactly true; a false or null
            // result keeps the page open.
            var viewModel = await _e.ExecuteAsync(() => _removeFactory.Create(zlaId), this);
            if (_n.RequestDialog(viewModel) == true) CloseView(null);
        }
        public async Task RequestIssueZla()
        {
            // Get receives today's date here, unlike the parameterless Get used by the save
            // commands.
            Valsatra.Model.Documents.KedZla zla = Zla.Get(DateTime.Today);
            if (!await _issueRequestor.RequestIssue(_e, zla)) return;
            CloseView();
        }
        public async Task RequestUpp()
        {
            ZlaIdDto zlaId = Zla?.Id?.GetDto();
            if (zlaId == null) return;
            // The status decides the kind, so a document whose status reads as cancelled asks for
            // the cancellation kind instead of Zla.
            DocumentKind? kind = SuggestKind(Zla?.Status);

            var viewModel = await _e.ExecuteAsync(() => _uppFactory.Create(zlaId, kind), this);
            if (_n.RequestDialog(viewModel) == true) CloseView(null);
        }
        private DocumentKind? SuggestKind(string status)
        {
            // Lower-casing and trimming make the match ignore case and surrounding spaces, so "
            // Anulowano " becomes "anulowano" and maps to Anulowanie. Any other status, and null,
            // falls through to Zla.
            status = status?.ToLower().Trim();
            if (status == "anulowane") return DocumentKind.Anulowanie;
            if (status == "anulowany") return DocumentKind.Anulowanie;
            if (status == "anulowano") return DocumentKind.Anulowanie;
            return DocumentKind.Zla;
        }
        public async Task RequestSave()
        {
            Valsatra.Model.Documents.KedZla zla = Zla?.Get();
            if (zla == null) return;
            await _e.ExecuteAsync(() => _htmlFilePersistor.SaveFile(zla), this);
        }
        public async Task RequestSaveCopy()
        {
            // Zla?.Get() is null-checked before GetSanitizedCopy, so a null from Get() returns
            // quietly here as in RequestSave.
            Valsatra.Model.Documents.KedZla zla = Zla?.Get()?.GetSanitizedCopy();
            if (zla == null) return;
            await _e.ExecuteAsync(() => _htmlFilePersistor.SaveFile(zla), this);
        }
        public void RequestClose() => CloseView(null);

        protected override void OnDisposing()
        {
            Zla?.Dispose();
            base.OnDisposing();
        }
    }
}
