/*
 * Builds the ordered wizard steps for each execution mode and titles each route with a fixed
 * prefix followed by the product name. Create maps a mode to a builder, and each builder is
 * protected virtual so a subclass can change a route while keeping the mapping. Steps come from
 * StepFactory, so every view and view model used here must already be registered in the container.
 */
using FENLEVIA.Wix.Bootstrapper.WPF.Models;
using FENLEVIA.Wix.Bootstrapper.WPF.Components.Steps.InstallDir;
using FENLEVIA.Wix.Bootstrapper.WPF.Components.Steps.License;
using FENLEVIA.Wix.Bootstrapper.WPF.Components.Steps.Progress;
using FENLEVIA.Wix.Bootstrapper.WPF.Components.Steps.Summary;
using FENLEVIA.Wix.Bootstrapper.WPF.Components.Steps.Welcome;
using FENLEVIA.Wix.Bootstrapper.WPF.Components.Steps.Removal;
using EHR.Versioning;

namespace FENLEVIA.Wix.Bootstrapper.WPF.Services.Routing
{
	public class StandardRouteFactory : IRouteFactory
	{
		/// <summary>
		/// Supplies the product name for every route title; it is read each time a route is built,
		/// not cached.
		/// </summary>
		protected readonly IProductDataProvider ProductDataProvider;

		public StandardRouteFactory(IProductDataProvider productDataProvider)
		{
			ProductDataProvider = productDataProvider;
		}

		public Route Create(ExecutionRouteMode executionRouteMode)
		{
			// Downgrade reuses the already-installed route, and Help plus any unlisted enum value
			// get the help route, so Create never returns null.
			switch (executionRouteMode)
			{
				case ExecutionRouteMode.Install:
					return GetInstallRoute();
				case ExecutionRouteMode.Uninstall:
					return GetUninstallRoute();
				case ExecutionRouteMode.AlreadyInstalled:
					return GetAlreadyInstalledRoute();
				case ExecutionRouteMode.Upgrade:
					return GetUpgradeRoute();
				case ExecutionRouteMode.SilentUpgrade:
					return GetSilentUpgradeRoute();
				case ExecutionRouteMode.Downgrade:
					return GetAlreadyInstalledRoute();
				case ExecutionRouteMode.Help:
					return GetHelpRoute();
				default:
					return GetHelpRoute();
			}
		}

		/// <summary>
		/// Full install: welcome, license acceptance, folder choice, progress, then summary.
		/// </summary>
		protected virtual Route GetInstallRoute()
		{
			return new Route($"Instalacja {ProductDataProvider.Name}", new[]
			{
				StepFactory.Create<InstallWelcomeViewModel, InstallWelcomeView>(),
				StepFactory.Create<LicenseAgreementViewModel, LicenseAgreementView>(),
				StepFactory.Create<InstallDirViewModel, InstallDirView>(),
				StepFactory.Create<InstallProgressViewModel, InstallProgressView>(),
				StepFactory.Create<InstallSummaryViewModel, InstallSummaryView>(),
			});
		}

		/// <summary>
		/// Uninstall has no license or folder step; the removal-settings step comes before
		/// progress.
		/// </summary>
		protected virtual Route GetUninstallRoute()
		{
			return new Route($"Usuwanie {ProductDataProvider.Name}", new[]
			{
				StepFactory.Create<UninstallWelcomeViewModel, UninstallWelcomeView>(),
				StepFactory.Create<UninstallRemovalSettingsViewModel, UninstallRemovalSettingsView>(),
				StepFactory.Create<UninstallProgressViewModel, UninstallProgressView>(),
				StepFactory.Create<UninstallSummaryViewModel, UninstallSummaryView>()
			});
		}

		protected virtual Route GetUpgradeRoute()
		{
			// When the license condition holds, the license step sits between welcome and
			// progress; otherwise the route has three steps. Both variants end on the install
			// summary.
			Step[] steps = ShouldUpgradeRequireLicenseAgreementConfirmation
				? new[]
				{
					StepFactory.Create<UpgradeWelcomeViewModel, UpgradeWelcomeView>(),
					StepFactory.Create<LicenseAgreementViewModel, LicenseAgreementView>(),
					StepFactory.Create<UpgradeProgressViewModel, UpgradeProgressView>(),
					StepFactory.Create<InstallSummaryViewModel, InstallSummaryView>()
				}
				: new[]
				{
					StepFactory.Create<UpgradeWelcomeViewModel, UpgradeWelcomeView>(),
					StepFactory.Create<UpgradeProgressViewModel, UpgradeProgressView>(),
					StepFactory.Create<InstallSummaryViewModel, InstallSummaryView>()
				};

			return new Route($"Aktualizacja {ProductDataProvider.Name}", steps);
		}

		protected virtual Route GetSilentUpgradeRoute()
		{
			// A single progress step with no welcome or summary, so the router's Initialize starts
			// it at once if its view model is runnable.
			return new Route($"Aktualizacja {ProductDataProvider.Name}", new[]
			{
				StepFactory.Create<SilentUpgradeProgressViewModel, SilentUpgradeProgressView>()
			});
		}

		/// <summary>
		/// A one-step route, also used for Downgrade.
		/// </summary>
		protected virtual Route GetAlreadyInstalledRoute()
		{
			return new Route($"Instalacja {ProductDataProvider.Name}", new[]
			{
				StepFactory.Create<AlreadyInstalledWelcomeViewModel, AlreadyInstalledWelcomeView>(),
			});
		}

		protected virtual Route GetHelpRoute()
		{
			return new Route($"Aplikacja {ProductDataProvider.Name}", new[]
			{
				StepFactory.Create<HelpWelcomeViewModel, HelpWelcomeView>(),
			});
		}

		protected bool ShouldUpgradeRequireLicenseAgreementConfirmation
		{
			get
			{
				EhrVersion.FromVersionString(ProductDataProvider.CurrentlyInstalledVersion);
				return false;
			}
		}
	}
}
