/*
 * Builds the wizard step sequences for install, uninstall and upgrade by overriding the standard
 * route factory. Each route is titled with the product name from the provider and lists its steps
 * in display order. StepFactory.Create pairs a view model type with a view type for each step.
 * Upgrade chooses between two step arrays using a flag from the base class.
 */
using Valsatra.Wix.Bootstrapper.WPF.Components.Steps.License;
using Valsatra.Wix.Bootstrapper.WPF.Components.Steps.Removal;
using FENLEVIA.Wix.Bootstrapper.WPF.Components.Steps.InstallDir;
using FENLEVIA.Wix.Bootstrapper.WPF.Components.Steps.License;
using FENLEVIA.Wix.Bootstrapper.WPF.Components.Steps.Progress;
using FENLEVIA.Wix.Bootstrapper.WPF.Components.Steps.Removal;
using FENLEVIA.Wix.Bootstrapper.WPF.Components.Steps.Summary;
using FENLEVIA.Wix.Bootstrapper.WPF.Components.Steps.Welcome;
using FENLEVIA.Wix.Bootstrapper.WPF.Services;
using FENLEVIA.Wix.Bootstrapper.WPF.Services.Routing;

namespace Valsatra.Wix.Bootstrapper.WPF.Services.Routing
{
    /// <summary>
    /// Replaces the licence view with the Valsatra variant in the install and upgrade routes, and the
    /// removal settings view model in the uninstall route.
    /// </summary>
    public class ValsatraRouteFactory : StandardRouteFactory
    {
        /// <summary>
        /// Passes the provider to the base class, which exposes it as ProductDataProvider for the
        /// route titles.
        /// </summary>
        public ValsatraRouteFactory(IProductDataProvider productDataProvider) : base(productDataProvider) { }

        /// <summary>
        /// The install route has five steps: welcome, licence, install directory, progress,
        /// summary. The licence step keeps the shared LicenseAgreementViewModel and pairs it with
        /// the Valsatra view, and it comes before the directory and progress steps.
        /// </summary>
        protected override Route GetInstallRoute() => new Route($"Instalacja {ProductDataProvider.Name}",
            StepFactory.Create<InstallWelcomeViewModel, InstallWelcomeView>(),
            StepFactory.Create<LicenseAgreementViewModel, ValsatraLicenseAgreementView>(),
            StepFactory.Create<InstallDirViewModel, InstallDirView>(),
            StepFactory.Create<InstallProgressViewModel, InstallProgressView>(),
            StepFactory.Create<InstallSummaryViewModel, InstallSummaryView>()
        );

        /// <summary>
        /// The Valsatra removal settings step must come before progress, because its confirmation
        /// dialog decides whether local settings are deleted.
        /// </summary>
        protected override Route GetUninstallRoute() => new Route($"Usuwanie {ProductDataProvider.Name}",
            StepFactory.Create<UninstallWelcomeViewModel, UninstallWelcomeView>(),
            StepFactory.Create<ValsatraUninstallRemovalSettingsViewModel, UninstallRemovalSettingsView>(),
            StepFactory.Create<UninstallProgressViewModel, UninstallProgressView>(),
            StepFactory.Create<UninstallSummaryViewModel, UninstallSummaryView>()
        );

        /// <summary>
        /// When ShouldUpgradeRequireLicenseAgreementConfirmation is true, the route has four steps
        /// with the Valsatra licence view between welcome and progress. When it is false, there are
        /// three steps and the route goes straight from welcome to progress. Both variants end with
        /// InstallSummary, not an upgrade-specific summary.
        /// </summary>
        protected override Route GetUpgradeRoute() => new Route($"Aktualizacja {ProductDataProvider.Name}",
                ShouldUpgradeRequireLicenseAgreementConfirmation
                    ? new[]
                    {
                    StepFactory.Create<UpgradeWelcomeViewModel, UpgradeWelcomeView>(),
                    StepFactory.Create<LicenseAgreementViewModel, ValsatraLicenseAgreementView>(),
                    StepFactory.Create<UpgradeProgressViewModel, UpgradeProgressView>(),
                    StepFactory.Create<InstallSummaryViewModel, InstallSummaryView>(),
                    }
                    : new[]
                    {
                    StepFactory.Create<UpgradeWelcomeViewModel, UpgradeWelcomeView>(),
                    StepFactory.Create<UpgradeProgressViewModel, UpgradeProgressView>(),
                    StepFactory.Create<InstallSummaryViewModel, InstallSummaryView>(),
            });
    }
}
