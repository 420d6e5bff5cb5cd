/*
 * Runs the uninstall step. The heading names the product being removed, StartProgress asks the
 * engine to uninstall rather than install, and the three message overrides give the base class
 * removal wording for cancellation, failure and completion.
 */
using FENLEVIA.Wix.Bootstrapper.WPF.Services;
using FENLEVIA.Wix.Bootstrapper.WPF.Services.Applications;
using FENLEVIA.Wix.Bootstrapper.WPF.Services.Dialogs;
using FENLEVIA.Wix.Bootstrapper.WPF.Services.Routing;

namespace FENLEVIA.Wix.Bootstrapper.WPF.Components.Steps.Progress
{
    public class UninstallProgressViewModel : BaseProgressViewModel
    {
        private readonly IProductDataProvider _productDataProvider;

        public UninstallProgressViewModel(IRouter router, IInstallationEngine installationEngine, IDialogService dialogService, IProductDataProvider productDataProvider, IConflictingRunningApplicationsFinder conflictingRunningApplicationsFinder) 
            : base(router, installationEngine, dialogService, conflictingRunningApplicationsFinder)
        {
            _productDataProvider = productDataProvider;

            Initialize();
        }

        private void Initialize()
        {
            TopicMessage = $"Usuwanie {_productDataProvider.Name}.";
        }

        protected override void StartProgress()
        {
            // Unlike the install and upgrade steps, no install-directory variable is set before
            // starting.
            InstallationEngine.StartUninstallation();
        }

        protected override string InstallCanceledMessage => "Usuwanie zostało anulowane.";
        protected override string InstallAbortedWithErrorMessage => "Wystąpił błąd. Usuwanie zostało anulowane.";
        protected override string InstallCompletedMessage => "Usuwanie zakończone.";
    }
}
