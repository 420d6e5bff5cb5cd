/*
 * Builds the welcome screen for an upgrade. It fills three texts from the product name and
 * version, and its command opens the license agreement dialog. The texts are built once, in the
 * constructor.
 */
using GalaSoft.MvvmLight;
using GalaSoft.MvvmLight.CommandWpf;
using FENLEVIA.Wix.Bootstrapper.WPF.Services;
using FENLEVIA.Wix.Bootstrapper.WPF.Services.Dialogs;
using FENLEVIA.Wix.Bootstrapper.WPF.Services.Routing;
using System.Windows.Input;

namespace FENLEVIA.Wix.Bootstrapper.WPF.Components.Steps.Welcome
{
    public class UpgradeWelcomeViewModel : BaseWelcomeViewModel
    {
        /// <summary>
        /// Both services come from the constructor; only the product data is null-checked where it
        /// is read.
        /// </summary>
        private readonly IProductDataProvider _productDataProvider;
        private readonly IDialogService _dialogService;

        private string _upgradeMessage;
        private string _closeAppsMessage;

        public UpgradeWelcomeViewModel(IRouter router, IProductDataProvider productDataProvider, IDialogService dialogService) : base(router)
        {
            _productDataProvider = productDataProvider;
            _dialogService = dialogService;

            Initialize();
        }

        private void Initialize()
        {
            // The null-conditional reads plus string concatenation mean a null provider yields
            // texts with an empty name or version, rather than an exception.
            WelcomeMessage = "Witamy w instalatorze aktualizacji " + _productDataProvider?.Name + ".";
            UpgradeMessage = "Kreator instalacji przeprowadzi aktualizację do wersji " + _productDataProvider?.Version + ".";
            CloseAppsMessage = "Przed rozpoczęciem prosimy o zakończenie pracy z aplikacją " + _productDataProvider?.Name + ". Podczas aktualizacji instalator wyłączy działającą aplikację i niezapisane dane mogą zostać utracone.";

            // Every invocation creates and shows a new license dialog.
            ShowLicenseAgreementCommand = new RelayCommand(() =>
            {
                var d = DialogFactory.CreateLicenseAgreementDialog();
                _dialogService.Show(d);
            });
        }

        public string UpgradeMessage
        {
            get { return _upgradeMessage; }
            set
            {
                if (_upgradeMessage != value)
                {
                    _upgradeMessage = value;
                    RaisePropertyChanged(() => UpgradeMessage);
                }
            }
        }

        public string CloseAppsMessage
        {
            get { return _closeAppsMessage; }
            set
            {
                if (_closeAppsMessage != value)
                {
                    _closeAppsMessage = value;
                    RaisePropertyChanged(() => CloseAppsMessage);
                }
            }
        }

        /// <summary>
        /// The private setter keeps the command fixed to the one created in Initialize.
        /// </summary>
        public ICommand ShowLicenseAgreementCommand { get; private set; }
    }
}
