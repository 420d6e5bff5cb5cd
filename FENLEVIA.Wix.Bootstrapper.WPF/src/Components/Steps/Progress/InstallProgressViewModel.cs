/*
 * Runs the installation step. It sets the heading to name the product, starts installation on the
 * engine from its StartProgress override, and supplies the base class with installation wording
 * for cancellation, failure and completion.
 */
using FENLEVIA.Wix.Bootstrapper.WPF.Services;
using FENLEVIA.Wix.Bootstrapper.WPF.Services.Applications;
using FENLEVIA.Wix.Bootstrapper.WPF.Services.Dialogs;
using FENLEVIA.Wix.Bootstrapper.WPF.Services.Routing;

namespace FENLEVIA.Wix.Bootstrapper.WPF.Components.Steps.Progress
{
    public class InstallProgressViewModel : BaseProgressViewModel
    {
        private readonly IProductDataProvider _productDataProvider;

        public InstallProgressViewModel(IRouter router, IInstallationEngine installationEngine, IDialogService dialogService, IProductDataProvider productDataProvider, IConflictingRunningApplicationsFinder conflictingRunningApplicationsFinder)
            : base(router, installationEngine, dialogService, conflictingRunningApplicationsFinder)
        {
            _productDataProvider = productDataProvider;

            Initialize();
        }

        private void Initialize()
        {
            // Set once in the constructor, so a later change to the product name is not reflected.
            TopicMessage = $"Instalacja {_productDataProvider.Name}.";
        }

        protected override void StartProgress()
        {
            InstallationEngine.StartInstallation();
        }

        protected override string InstallCanceledMessage => "Instalacja została anulowana.";
        protected override string InstallAbortedWithErrorMessage => "Wystąpił błąd. Instalacja została anulowana.";
        protected override string InstallCompletedMessage => "Instalacja zakończona.";
    }
}
