/*
 * Overrides the Next action of the removal settings step. If the user ticked removal of local
 * data, a confirmation dialog naming the product is shown, and the wizard advances only through
 * that dialog's confirm callback. Otherwise it advances at once. The constructor also sets the
 * Polish checkbox label.
 */
using GalaSoft.MvvmLight.Command;
using FENLEVIA.Wix.Bootstrapper.WPF.Components.Steps.Removal;
using FENLEVIA.Wix.Bootstrapper.WPF.Services;
using FENLEVIA.Wix.Bootstrapper.WPF.Services.Dialogs;
using FENLEVIA.Wix.Bootstrapper.WPF.Services.Routing;

namespace Valsatra.Wix.Bootstrapper.WPF.Components.Steps.Removal
{
    public class ValsatraUninstallRemovalSettingsViewModel : UninstallRemovalSettingsViewModel
    {
        public ValsatraUninstallRemovalSettingsViewModel(IRouter router, IInstallationEngine installationEngine, IDialogService dialogService, IProductDataProvider productDataProvider) : base(router, installationEngine, dialogService, productDataProvider)
        {
            DoRemoveAppDataText = "Usuń ustawienia lokalne";
            // Assigned after the base constructor has run, so this handler, not any command the
            // base set, runs when Next is clicked.
            NextCommand = new RelayCommand(NextStepHandler);
        }

        private void NextStepHandler()
        {
            if (DoRemoveAppData)
            {
                var dialog = DialogFactory.CreateConfirmationDialog(
                    $"Zaznaczono opcję usunięcia plików lokalnych. Oznacza to, że ustawienia lokalne {_productDataProvider.Name} (w tym także zapisane certyfikaty) zostaną usunięte. Czy kontynuować?",
                    GoToNextStep, null);
                _dialogService.Show(dialog);
            }
            else
            {
                GoToNextStep();
            }
        }
    }
}
