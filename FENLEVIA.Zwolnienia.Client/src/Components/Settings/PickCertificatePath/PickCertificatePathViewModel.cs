/*
 * Lets the user choose a certificate file path through a file opener and keeps the choice in a
 * validated property marked NotNull.
 */
using FENLEVIA.WPF.Components.Base;
using FENLEVIA.WPF.Validation.API.Attributes;
using FENLEVIA.Zwolnienia.Client.Infrastructure.IO;
using System.Threading.Tasks;

namespace FENLEVIA.Zwolnienia.Client.Components.Settings.PickCertificatePath
{
    public class PickCertificatePathViewModel : ValidatingViewModel
    {
        private string _PickedPath;
        private readonly IFileOpener _fileOpener;

        [NotNull]
        public string PickedPath
        {
            get => _PickedPath;
            set
            {
                if (_PickedPath != value)
                {
                    _PickedPath = value;
                    NotifyOfValidatedPropertyChange(() => PickedPath);
                }
            }
        }
        public PickCertificatePathViewModel(BaseInjectionParameters p, IFileOpener fileOpener, System.Action onValidatedValuesChanged = null) : base(p, onValidatedValuesChanged)
        {
            _fileOpener = fileOpener;
        }

        public async Task RequestPick()
        {
            // The dialog filter lists .pfx files first and all files second. A null result keeps
            // the previous path instead of clearing it, and because the value is then unchanged,
            // no notification fires.
            PickedPath = _fileOpener.Open("Certyfikaty ZUS (*.pfx)|*.pfx|Wszystkie pliki (*.*)|*.*") ?? PickedPath;
        }
    }
}
