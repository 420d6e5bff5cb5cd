/*
 * Entry point for the bootstrapper application: it builds one BootstrapperInstallationEngine from
 * the Burn application and the bundle info, then picks a runner by display mode. An embedded
 * display hands the command action to EmbeddedRunner; any other display starts the WPF wizard and
 * blocks in the dispatcher loop. Any exception from either path is logged and not rethrown, so
 * Execute returns normally.
 */
using System;
using System.Windows.Threading;
using Microsoft.Tools.WindowsInstallerXml.Bootstrapper;
using FENLEVIA.Wix.Bootstrapper.Services;
using FENLEVIA.Wix.Bootstrapper.WPF;
using FENLEVIA.Wix.Bootstrapper.WPF.Services;
using FENLEVIA.Wix.Bootstrapper.WPF.Startup;

namespace FENLEVIA.Wix.Bootstrapper
{
    public class WixBootstrapper
    {
        private readonly BootstrapperApplication _bootstrapperApplication;
        private readonly IInstallerBootstrapperConfigurator _installerBootstrapperConfigurator;

        public WixBootstrapper(BootstrapperApplication bootstrapperApplication, IInstallerBootstrapperConfigurator installerBootstrapperConfigurator)
        {
            _bootstrapperApplication = bootstrapperApplication;
            _installerBootstrapperConfigurator = installerBootstrapperConfigurator;
        }

        public void Execute()
        {
            try
            {
                // The dispatcher of the calling thread, passed to whichever runner is chosen.
                Dispatcher currentDispatcher = Dispatcher.CurrentDispatcher;
                var installationEngine = new BootstrapperInstallationEngine(_bootstrapperApplication, BundleDescriptor.GetBundleInfo());

                // Every display other than Embedded, including Display.None, goes to the WPF
                // wizard.
                if (_bootstrapperApplication.Command.Display != Display.Embedded)
                {
                    RunWizard(installationEngine, currentDispatcher);
                }
                else
                {
                    var embeddedRunner = new EmbeddedRunner(installationEngine, currentDispatcher);
                    embeddedRunner.Run(_bootstrapperApplication.Command.Action);
                }
            }
            catch (Exception ex)
            {
                Logger.Log($"ERROR {ex}");
            }
        }

        /// <summary>
        /// Kept apart from Execute so the WPF types are loaded only when the wizard runs; the
        /// embedded display also runs where WPF does not exist.
        /// </summary>
        private void RunWizard(BootstrapperInstallationEngine installationEngine, Dispatcher currentDispatcher)
        {
            var wpfRunner = new WpfServicesBinder(installationEngine, _installerBootstrapperConfigurator);

            var bootstrapperUi = new BootstrapperWpfRunner(currentDispatcher, wpfRunner);
            bootstrapperUi.Run();
            // Dispatcher.Run blocks this thread to process dispatcher work until the dispatcher
            // shuts down, so Execute returns only after that.
            Dispatcher.Run();
        }
    }
}
