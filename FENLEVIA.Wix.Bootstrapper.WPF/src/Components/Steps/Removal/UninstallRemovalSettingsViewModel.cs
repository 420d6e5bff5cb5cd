/*
 * Lets the user choose, before removal, whether the application's data is deleted too. Next either
 * opens a confirmation dialog when deletion is checked or advances at once. The forward path is
 * GoToNextStep, which writes the choice into an engine variable and then advances the router. When
 * deletion is checked, only the dialog's callback reaches that path.
 */
using GalaSoft.MvvmLight;
using GalaSoft.MvvmLight.CommandWpf;
using FENLEVIA.Wix.Bootstrapper.WPF.Services;
using FENLEVIA.Wix.Bootstrapper.WPF.Services.Dialogs;
using FENLEVIA.Wix.Bootstrapper.WPF.Services.Routing;

namespace FENLEVIA.Wix.Bootstrapper.WPF.Components.Steps.Removal
{
    public class UninstallRemovalSettingsViewModel : BaseStepViewModel
    {
        /// <summary>
        /// These are protected so that derived steps can reuse the engine, dialogs and product
        /// data.
        /// </summary>
        protected readonly IInstallationEngine _installationEngine;
        protected readonly IDialogService _dialogService;
        protected readonly IProductDataProvider _productDataProvider;

        private string _message;
        private bool _doRemoveAppData;
        private string _doRemoveAppDataText;

        public UninstallRemovalSettingsViewModel(IRouter router, IInstallationEngine installationEngine, IDialogService dialogService, IProductDataProvider productDataProvider) : base(router)
        {
            _installationEngine = installationEngine;
            _dialogService = dialogService;
            _productDataProvider = productDataProvider;

            Initialize();
        }

        private void Initialize()
        {
            // Both texts are set once at construction, and the product name is read only at that
            // moment.
            Message = "Przed rozpoczęciem procesu usuwania aplikacji " + _productDataProvider.Name + " możesz wybrać dodatkowe dane do usunięcia.";
            DoRemoveAppDataText = "Usuń bazę danych i ustawienia lokalne";

            NextCommand = new RelayCommand(NextStepHandler);
        }

        public string Message
        {
            get { return _message; }
            set
            {
                if (_message != value)
                {
                    _message = value;
                    RaisePropertyChanged(() => Message);
                }
            }
        }

        public bool DoRemoveAppData
        {
            get { return _doRemoveAppData; }
            set
            {
                if (_doRemoveAppData != value)
                {
                    _doRemoveAppData = value;
                    RaisePropertyChanged(() => DoRemoveAppData);
                }
            }
        }

        public string DoRemoveAppDataText
        {
            get { return _doRemoveAppDataText; }
            set
            {
                if (_doRemoveAppDataText != value)
                {
                    _doRemoveAppDataText = value;
                    RaisePropertyChanged(() => DoRemoveAppDataText);
                }
            }
        }

        /// <summary>
        /// Deletion unchecked: the step advances immediately. Deletion checked: advancing is handed
        /// to the dialog as a callback.
        /// </summary>
        private void NextStepHandler()
        {
            if (DoRemoveAppData)
            {
                // Forced confirmation of potentioal data loss
                var d = DialogFactory.CreateConfirmationDialog(
                        "Zaznaczono opcję usunięcia plików lokalnych oraz bazy danych. Oznacza to, że baza danych aplikacji " + _productDataProvider.Name + " zostanie bezpowrotnie usunięta. Czy kontynuować?",
                        GoToNextStep);

                _dialogService.Show(d);
                // Returning here stops the step from advancing before the user confirms. If the
                // dialog never invokes the callback, the engine variable stays unset.
                return;
            }

            GoToNextStep();
        }

        protected void GoToNextStep()
        {
            // The choice is written on every advance, including false, so the engine variable
            // always matches the checkbox at the moment of leaving the step.
            _installationEngine.SetRemoveAppDataDirVariable(DoRemoveAppData);
            Router.GoToNextStep();
        }
    }
}
