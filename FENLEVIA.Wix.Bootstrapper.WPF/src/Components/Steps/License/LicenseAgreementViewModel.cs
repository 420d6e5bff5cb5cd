/*
 * Backs the license-agreement step. It exposes the license assembly name and document path taken
 * from the bootstrapper assets, an acceptance flag for the view to bind to, and a command that
 * opens the license dialog. NextCommand moves to the next step only while LicenseAccepted is true.
 */
using System.Windows.Input;

using GalaSoft.MvvmLight;
using GalaSoft.MvvmLight.CommandWpf;
using FENLEVIA.Wix.Bootstrapper.WPF.Services;
using FENLEVIA.Wix.Bootstrapper.WPF.Services.Dialogs;
using FENLEVIA.Wix.Bootstrapper.WPF.Services.Routing;

namespace FENLEVIA.Wix.Bootstrapper.WPF.Components.Steps.License
{
    public class LicenseAgreementViewModel : BaseStepViewModel
    {
        private readonly IDialogService _dialogService;
        private bool _licenseAccepted;
        private string _licenseAssemblyName;
        private string _licenseAgreementDocument;

        public LicenseAgreementViewModel(IRouter router, IDialogService dialogService, IBootstrapperAssetsDataProvider bootstrapperAssetsDataProvider) : base(router)
        {
            _dialogService = dialogService;
            // Both asset values become null when the provider or its data is missing, because the
            // null-conditional chain stops there.
            LicenseAssemblyName = bootstrapperAssetsDataProvider?.BootstrapperAssetsData?.LicenseAgreementAssemblyName;
            LicenseAgreementDocument = bootstrapperAssetsDataProvider?.BootstrapperAssetsData?.LicenseAgreementPath;

            // The CanExecute predicate reads LicenseAccepted, so clearing the acceptance disables
            // Next again.
            NextCommand = new RelayCommand(() => Router.GoToNextStep(), () => LicenseAccepted);

            ShowLicenseAgreementCommand = new RelayCommand(() =>
            {
                // DialogFactory builds the dialog without either asset property from this view
                // model being passed to it.
                var dialog = DialogFactory.CreateLicenseAgreementDialog();

                _dialogService.Show(dialog);
            });
        }

        public bool LicenseAccepted
        {
            get => _licenseAccepted;
            set
            {
                if (_licenseAccepted != value)
                {
                    _licenseAccepted = value;
                    // Raised only on a real change, so setting the same value again sends no
                    // notification.
                    RaisePropertyChanged(() => LicenseAccepted);
                }
            }
        }

        public string LicenseAssemblyName
        {
            get => _licenseAssemblyName;
            set
            {
                if (_licenseAssemblyName != value)
                {
                    _licenseAssemblyName = value;
                    RaisePropertyChanged(() => LicenseAssemblyName);
                }
            }
        }

        public string LicenseAgreementDocument
        {
            get => _licenseAgreementDocument;
            set
            {
                if (_licenseAgreementDocument != value)
                {
                    _licenseAgreementDocument = value;
                    RaisePropertyChanged(() => LicenseAgreementDocument);
                }
            }
        }

        public ICommand ShowLicenseAgreementCommand { get; private set; }
    }
}
