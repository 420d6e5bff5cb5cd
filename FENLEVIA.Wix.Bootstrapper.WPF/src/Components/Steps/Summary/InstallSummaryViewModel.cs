/*
 * Provides the install-specific summary texts, built from the product name and version. It also
 * maps the engine's error cause to a failure sentence and can launch the installed application on
 * close. The launch checkbox is read in DoBeforeExit, after the base class has detached its error
 * handler.
 */
using GalaSoft.MvvmLight;
using FENLEVIA.Wix.Bootstrapper.WPF.Services;
using FENLEVIA.Wix.Bootstrapper.WPF.Services.Applications;
using FENLEVIA.Wix.Bootstrapper.WPF.Services.Routing;

namespace FENLEVIA.Wix.Bootstrapper.WPF.Components.Steps.Summary
{
    public class InstallSummaryViewModel : BaseSummaryViewModel
    {
        private readonly IInstalledApplicationLauncher _installedApplicationLauncher;
        
        private bool _launchApplication;
        private string _launchAppMessage;

        public InstallSummaryViewModel(IRouter router, IInstallationEngine installationEngine,
            IProductDataProvider productDataProvider,
            IInstalledApplicationLauncher installedApplicationLauncher)
            : base(router, installationEngine, productDataProvider)
        {
            _installedApplicationLauncher = installedApplicationLauncher;

            // Runs after the base constructor has already read SuccessCloseMessage. That is safe
            // only because ProductDisplay relies on base fields alone.
            Initialize();
        }

        private void Initialize()
        {                           
            LaunchAppMessage = "Uruchom " + ProductDisplay;
        }

        protected override string SuccessCloseMessage
            => "Instalacja " + ProductDisplay + " zakończona pomyślnie";

        /// <summary>
        /// Every result starts with the same sentence saying the product was not installed. Null
        /// args, which come from the reboot case in RunStep, return the generic text. Three causes
        /// get specific text; Unknown and any unlisted value fall back to the generic text.
        /// </summary>
        protected override string GetFailedCloseMessage(InstallationErrorInfo args)
        {
            string mainMessage = "Aplikacja " + ProductDisplay + " nie została zainstalowana.";
            string defaultMessage = mainMessage +
                                    " Wystąpił nieznany błąd. Prosimy ponownie uruchomić komputer i jeszcze raz uruchomić instalację.";

            if (args == null)
                return defaultMessage;

            switch (args.ErrorCause)
            {
                case ErrorCause.ElevatedCredentialsRequired:
                    return mainMessage +
                           " Aby przeprowadzić instalację wymagane są uprawnienia administratora systemu.";
                case ErrorCause.HttpAuthentication:
                    return mainMessage + " Brak odpowiednich uprawnień sieciowych.";
                case ErrorCause.Installer:
                    return mainMessage + " Wystąpił problem z aplikacją instalatora.";
                case ErrorCause.Unknown:
                default:
                    return defaultMessage;
            }
        }

        protected override void DoBeforeExit()
        {
            // The base version runs first, so the error handler is detached before any launch.
            base.DoBeforeExit();

            if (LaunchApplication)
            {
                ExecuteApplicationLaunch();
            }
        }

        private void ExecuteApplicationLaunch()
        {
            // The path comes from the engine's ExecutableFileName at close time, not at
            // construction.
            _installedApplicationLauncher.Launch(InstallationEngine.ExecutableFileName);
        }


        /// <summary>
        /// Off by default, so the application starts on close only when the user checks the option;
        /// this property is also virtual.
        /// </summary>
        public virtual bool LaunchApplication
        {
            get { return _launchApplication; }
            set
            {
                if (_launchApplication != value)
                {
                    _launchApplication = value;
                    RaisePropertyChanged(() => LaunchApplication);
                }
            }
        }

        public string LaunchAppMessage
        {
            get { return _launchAppMessage; }
            set
            {
                if (_launchAppMessage != value)
                {
                    _launchAppMessage = value;
                    RaisePropertyChanged(() => LaunchAppMessage);
                }
            }
        }
    }
}
