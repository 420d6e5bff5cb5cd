/*
 * Runs an upgrade without user interaction. RunStep first closes or kills running applications
 * that conflict with the product, then starts the progress run, which installs into the suggested
 * folder. Every outcome launches the installed application first. After success the wizard moves
 * to the next step; after an error, a files-in-use report or a failed closure it exits. Both
 * router calls go through the dispatcher helper so they run on the UI thread.
 */
using GalaSoft.MvvmLight.Threading;
using FENLEVIA.Wix.Bootstrapper.WPF.Extensions;
using FENLEVIA.Wix.Bootstrapper.WPF.Services;
using FENLEVIA.Wix.Bootstrapper.WPF.Services.Applications;
using FENLEVIA.Wix.Bootstrapper.WPF.Services.Dialogs;
using FENLEVIA.Wix.Bootstrapper.WPF.Services.Routing;
using System.Linq;

namespace FENLEVIA.Wix.Bootstrapper.WPF.Components.Steps.Progress
{
    public class SilentUpgradeProgressViewModel : BaseProgressViewModel, IRunnableStepViewModel
    {
        private readonly IInstallationFolderProvider _installationFolderProvider;
        private readonly IProductDataProvider _productDataProvider;
        private readonly IConflictingRunningApplicationsFinder _conflictingRunningApplicationsFinder;
        private readonly IInstalledApplicationLauncher _installedApplicationLauncher;

        public SilentUpgradeProgressViewModel
        (
            IRouter router,
            IInstallationEngine installationEngine,
            IInstallationFolderProvider installationFolderProvider,
            IDialogService dialogService,
            IProductDataProvider productDataProvider,
            IConflictingRunningApplicationsFinder conflictingRunningApplicationsFinder,
            IInstalledApplicationLauncher installedApplicationLauncher
        )
            : base(router, installationEngine, dialogService, conflictingRunningApplicationsFinder)
        {
            _installationFolderProvider = installationFolderProvider;
            _productDataProvider = productDataProvider;
            _conflictingRunningApplicationsFinder = conflictingRunningApplicationsFinder;
            _installedApplicationLauncher = installedApplicationLauncher;

            Initialize();
        }

        private void Initialize()
        {
            TopicMessage = $"Aktualizacja {_productDataProvider.Name}.";
        }

        public void RunStep()
        {
            try
            {
                ForceConflictingApplicationsClosure();
            }
            catch
            {
                // Any exception from closing or killing processes ends the run here, so the
                // upgrade does not start.
                ExitAfterError();
                return;
            }

            // Reached only when closing the conflicting apps did not fail.
            RunProgress();
        }

        private void ForceConflictingApplicationsClosure()
        {
            var conflictingApplications = _conflictingRunningApplicationsFinder.FindRunningApplications();

            // Nothing to close when the finder returns null or an empty sequence.
            if (conflictingApplications == null || conflictingApplications.Any() == false)
            {
                return;
            }

            foreach (var conflictingApplication in conflictingApplications)
            {
                // Set for each application so the progress view names the process being closed.
                ProgressMessage = $"Zamykanie aplikacji {conflictingApplication?.ProcessName}";

                try
                {
                    // .Result blocks until the graceful close finishes. A false result or any
                    // exception falls back to killing the process, and an exception from that kill
                    // propagates to RunStep.
                    if (conflictingApplication.TryCloseProcess().Result == false)
                    {
                        conflictingApplication.KillProcess();
                    }
                }
                catch
                {
                    conflictingApplication.KillProcess();
                }
            }
        }

        protected override void StartProgress()
        {
            // The folder always comes from the provider's suggestion, because this flow has no
            // user choice.
            InstallationEngine.SetInstallDirectoryVariable(_installationFolderProvider.SuggestInstallationFolderPath(_productDataProvider.Name));
            InstallationEngine.StartInstallation();
        }

        protected override void OnFilesInUseDetected(object sender, string[] fileNames)
        {
            // Files in use end the silent run with an error instead of prompting, and their names
            // are logged joined by commas.
            Logger.Log($"Error - detected files in use by another application: {string.Join(",", fileNames)}");
            ExitAfterError();
        }

        protected override void AfterInstallationCompleted()
        {
            ExitWithSuccess();
        }

        protected override void AfterInstallationErrorOccured()
        {
            ExitAfterError();
        }

        /// <summary>
        /// Virtual, so a subclass can change what follows a successful run.
        /// </summary>
        protected virtual void ExitWithSuccess()
        {
            // Launched before routing in both exit paths, whatever the outcome.
            _installedApplicationLauncher.Launch();

            DispatcherHelper.CheckBeginInvokeOnUI(() => Router.GoToNextStep());
        }

        protected virtual void ExitAfterError()
        {
            _installedApplicationLauncher.Launch();

            DispatcherHelper.CheckBeginInvokeOnUI(() => Router.Exit());
        }

        protected override string InstallCanceledMessage => "Aktualizacja została anulowana.";
        protected override string InstallAbortedWithErrorMessage => "Wystąpił błąd. Aktualizacja została anulowana.";
        protected override string InstallCompletedMessage => "Aktualizacja zakończona.";
    }
}
