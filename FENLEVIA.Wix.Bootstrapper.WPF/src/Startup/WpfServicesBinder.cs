/*
 * Fills the shared container with the main window, each wizard step and dialog view with its view
 * model, and the installer services. It then lets the installer's configurator add its own
 * services, route factory and assets data. The getters hand the runner the engine, main view, main
 * view model and router from that same container, so BindServices must run before any of them.
 */
using System.Windows;

using FENLEVIA.Wix.Bootstrapper.WPF.Services;
using FENLEVIA.Wix.Bootstrapper.WPF.Services.Applications;
using FENLEVIA.Wix.Bootstrapper.WPF.Services.Dialogs;
using FENLEVIA.Wix.Bootstrapper.WPF.Services.Drives;
using FENLEVIA.Wix.Bootstrapper.WPF.Services.Routing;
using FENLEVIA.Wix.Bootstrapper.WPF.Components.Main;
using FENLEVIA.Wix.Bootstrapper.WPF.Components.Dialogs.Confirmation;
using FENLEVIA.Wix.Bootstrapper.WPF.Components.Steps.InstallDir;
using FENLEVIA.Wix.Bootstrapper.WPF.Components.Steps.License;
using FENLEVIA.Wix.Bootstrapper.WPF.Components.Steps.Summary;
using FENLEVIA.Wix.Bootstrapper.WPF.Components.Steps.Welcome;
using FENLEVIA.Wix.Bootstrapper.WPF.Components.Dialogs.LicenseAgreement;
using FENLEVIA.Wix.Bootstrapper.WPF.Components.Dialogs.Message;
using FENLEVIA.Wix.Bootstrapper.WPF.Components.Dialogs.RunningApps;
using FENLEVIA.Wix.Bootstrapper.WPF.Components.Steps.Removal;
using FENLEVIA.Wix.Bootstrapper.WPF.Components.Steps.Progress;

namespace FENLEVIA.Wix.Bootstrapper.WPF.Startup
{
	public class WpfServicesBinder : IWpfServicesBinder
	{
		/// <summary>
		/// Created here rather than injected, so this binder always works against the
		/// SimpleIoc-backed registerer.
		/// </summary>
		private readonly IServiceRegisterer _serviceRegisterer;
		private readonly IInstallationEngine _installationEngine;
		private readonly IInstallerBootstrapperConfigurator _installerBootstrapperConfigurator;

		public WpfServicesBinder(IInstallationEngine installationEngine, IInstallerBootstrapperConfigurator installerBootstrapperConfigurator)
		{
			_installationEngine = installationEngine;
			_installerBootstrapperConfigurator = installerBootstrapperConfigurator;
			_serviceRegisterer = new SimpleIocServiceRegisterer();
		}

		public void BindServices()
		{
			// Done first so DispatcherHelper is ready before anything that posts to the UI thread
			// is created; for the same reason, BindServices belongs on the UI thread.
			_serviceRegisterer.InitializeDispatcher();

			//single view
			_serviceRegisterer.Register<MainView>();
			_serviceRegisterer.Register<MainViewModel>();

			//install steps
			_serviceRegisterer.Register<InstallWelcomeView>();
			_serviceRegisterer.Register<InstallWelcomeViewModel>();

			//uninstall steps
			_serviceRegisterer.Register<UninstallWelcomeView>();
			_serviceRegisterer.Register<UninstallWelcomeViewModel>();

			//already installed steps
			_serviceRegisterer.Register<AlreadyInstalledWelcomeView>();
			_serviceRegisterer.Register<AlreadyInstalledWelcomeViewModel>();

			//upgrade steps
			_serviceRegisterer.Register<UpgradeWelcomeView>();
			_serviceRegisterer.Register<UpgradeWelcomeViewModel>();

			//help steps
			_serviceRegisterer.Register<HelpWelcomeView>();
			_serviceRegisterer.Register<HelpWelcomeViewModel>();

			_serviceRegisterer.Register<LicenseAgreementView>();
			_serviceRegisterer.Register<LicenseAgreementViewModel>();

			_serviceRegisterer.Register<InstallDirView>();
			_serviceRegisterer.Register<InstallDirViewModel>();

			//install_removal steps
			_serviceRegisterer.Register<UninstallRemovalSettingsView>();
			_serviceRegisterer.Register<UninstallRemovalSettingsViewModel>();

			_serviceRegisterer.Register<InstallProgressView>();
			_serviceRegisterer.Register<InstallProgressViewModel>();

			//uninstall steps
			_serviceRegisterer.Register<UninstallProgressView>();
			_serviceRegisterer.Register<UninstallProgressViewModel>();

			//upgrade steps
			_serviceRegisterer.Register<UpgradeProgressView>();
			_serviceRegisterer.Register<UpgradeProgressViewModel>();

			//silent upgrade steps
			_serviceRegisterer.Register<SilentUpgradeProgressView>();
			_serviceRegisterer.Register<SilentUpgradeProgressViewModel>();

			_serviceRegisterer.Register<InstallSummaryView>();
			_serviceRegisterer.Register<InstallSummaryViewModel>();

			//uninstall steps
			_serviceRegisterer.Register<UninstallSummaryView>();
			_serviceRegisterer.Register<UninstallSummaryViewModel>();

			//dialogs
			_serviceRegisterer.Register<ConfirmationDialogView>();
			_serviceRegisterer.Register<ConfirmationDialogViewModel>();

			_serviceRegisterer.Register<MessageDialogView>();
			_serviceRegisterer.Register<MessageDialogViewModel>();

			_serviceRegisterer.Register<LicenseAgreementDialogView>();
			_serviceRegisterer.Register<LicenseAgreementDialogViewModel>();

			_serviceRegisterer.Register<RunningAppsDialogView>();
			_serviceRegisterer.Register<RunningAppsDialogViewModel>();

			//services
			_serviceRegisterer.Register<IInstallationEngine>(() => _installationEngine);
			// Registered by type, so the container builds one router and shares it between the
			// runner and any other consumer of IRouter.
			_serviceRegisterer.Register<IRouter, StandardRouter>();

			_serviceRegisterer.Register<IDialogService, StandardDialogService>();
			_serviceRegisterer.Register<IProductDataProvider, ProductDataProvider>();
			_serviceRegisterer.Register<IInstallationFolderProvider, InstallationFolderProvider>();
			_serviceRegisterer.Register<IDriveAvailableSpaceProvider, DriveAvailableSpaceProvider>();
			_serviceRegisterer.Register<IConflictingRunningApplicationsFinder, StandardConflictingRunningApplicationsFinder>();
			_serviceRegisterer.Register<IConflictingRunningApplicationsCloser, StandardConflictingRunningApplicationsCloser>();
			_serviceRegisterer.Register<IInstalledApplicationLauncher, InstalledApplicationLauncher>();

			// Runs last, after every default registration, so the configurator works against a
			// populated container.
			BindRequiredServices();
		}

		public IInstallationEngine GetInstallationEngine()
		{
			return _serviceRegisterer.Get<IInstallationEngine>();
		}

		/// <summary>
		/// Resolved as the concrete MainView but returned as a Window, which is enough for
		/// DataContext, Show, Close and Closed.
		/// </summary>
		public Window GetMainView()
		{
			return _serviceRegisterer.Get<MainView>();
		}

		/// <summary>
		/// Resolved by concrete type, because MainViewModel, not IMainViewModel, is the registered
		/// type.
		/// </summary>
		public IMainViewModel GetMainViewModel()
		{
			return _serviceRegisterer.Get<MainViewModel>();
		}

		private void BindRequiredServices()
		{
			_installerBootstrapperConfigurator.BindAdditionalServices(_serviceRegisterer);
			// The route factory is bound here instead of among the defaults, so the configurator
			// chooses the IRouteFactory implementation; the base configurator picks
			// StandardRouteFactory.
			_installerBootstrapperConfigurator.BindRouteFactory(_serviceRegisterer);

			// Assets data is read once and wrapped in a single provider, which the factory
			// registration below returns to every resolve.
			var assetsData = _installerBootstrapperConfigurator.GetAssetsData();
			var assetsDataProvider = new StandardBootstrapperAssetsDataProvider(assetsData);

			_serviceRegisterer.Register<IBootstrapperAssetsDataProvider>(() => assetsDataProvider);
		}

		public T Get<T>()
		{
			return _serviceRegisterer.Get<T>();
		}
	}
}
