/*
 * Runs an interactive upgrade. The heading names the product, and StartProgress points the engine
 * at the provider's suggested folder before starting installation, not at any folder chosen
 * elsewhere. The completion, error and files-in-use hooks are not overridden, so those outcomes
 * follow BaseProgressViewModel, unlike the silent variant, which launches the application and
 * exits.
 */
using FENLEVIA.Wix.Bootstrapper.WPF.Services;
using FENLEVIA.Wix.Bootstrapper.WPF.Services.Applications;
using FENLEVIA.Wix.Bootstrapper.WPF.Services.Dialogs;
using FENLEVIA.Wix.Bootstrapper.WPF.Services.Routing;

namespace FENLEVIA.Wix.Bootstrapper.WPF.Components.Steps.Progress
{
    public class UpgradeProgressViewModel : BaseProgressViewModel
    {
        private readonly IInstallationFolderProvider _installationFolderProvider;
        private readonly IProductDataProvider _productDataProvider;

        public UpgradeProgressViewModel
        (
            IRouter router,
            IInstallationEngine installationEngine,
            IInstallationFolderProvider installationFolderProvider,
            IDialogService dialogService,
            IProductDataProvider productDataProvider,
            IConflictingRunningApplicationsFinder conflictingRunningApplicationsFinder
        )
            : base(router, installationEngine, dialogService, conflictingRunningApplicationsFinder)
        {
            _installationFolderProvider = installationFolderProvider;
            _productDataProvider = productDataProvider;

            Initialize();
        }

        private void Initialize()
        {
            TopicMessage = $"Aktualizacja {_productDataProvider.Name}.";
        }

        protected override void StartProgress()
        {
            // The directory variable has to be set before StartInstallation so that the engine
            // installs into the suggested folder.
            InstallationEngine.SetInstallDirectoryVariable(_installationFolderProvider.SuggestInstallationFolderPath(_productDataProvider.Name));
            InstallationEngine.StartInstallation();
        }

        protected override string InstallCanceledMessage => "Aktualizacja została anulowana.";
        protected override string InstallAbortedWithErrorMessage => "Wystąpił błąd. Aktualizacja została anulowana.";
        protected override string InstallCompletedMessage => "Aktualizacja zakończona.";
    }
}
