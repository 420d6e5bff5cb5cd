/*
 * Help variant of the welcome step. It shows the product name and version and exposes a command
 * that opens the license agreement dialog. Initialize runs in the constructor only after both
 * services are stored, because the message reads the provider.
 */
using System.Windows.Input;
using GalaSoft.MvvmLight.CommandWpf;
using FENLEVIA.Wix.Bootstrapper.WPF.Services;
using FENLEVIA.Wix.Bootstrapper.WPF.Services.Dialogs;
using FENLEVIA.Wix.Bootstrapper.WPF.Services.Routing;

namespace FENLEVIA.Wix.Bootstrapper.WPF.Components.Steps.Welcome
{
    public class HelpWelcomeViewModel : BaseWelcomeViewModel
    {
        private readonly IProductDataProvider _productDataProvider;
        private readonly IDialogService _dialogService;

        public HelpWelcomeViewModel(IRouter router, IProductDataProvider productDataProvider,
            IDialogService dialogService) : base(router)
        {
            _productDataProvider = productDataProvider;
            _dialogService = dialogService;

            Initialize();
        }

        /// <summary>
        /// Assigned once, in Initialize, and read-only from outside.
        /// </summary>
        public ICommand ShowLicenseAgreementCommand { get; private set; }

        private void Initialize()
        {
            WelcomeMessage =
                $"Informacje o aplikacji {_productDataProvider?.Name} w wersji {_productDataProvider?.Version}.";

            // Each run builds a fresh Dialog through the factory and passes it to the dialog
            // service to be shown. The dialog service is read when the command executes, not when
            // it is created.
            ShowLicenseAgreementCommand = new RelayCommand(() =>
            {
                var dialog = DialogFactory.CreateLicenseAgreementDialog();
                _dialogService.Show(dialog);
            });
        }
    }
}
