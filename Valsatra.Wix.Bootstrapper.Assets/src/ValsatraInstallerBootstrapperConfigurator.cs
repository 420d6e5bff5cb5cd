/*
 * Supplies the Valsatra branding and services to the shared bootstrapper base class. GetAssetsData
 * gives the logo's pack URI plus an assembly name and resource path that together locate the
 * license agreement text. The two Bind overrides register the Valsatra views, the conflicting-apps
 * provider and the route factory with the service registerer they are passed.
 */
using Valsatra.Wix.Bootstrapper.WPF.Components.Steps.License;
using Valsatra.Wix.Bootstrapper.WPF.Components.Steps.Removal;
using Valsatra.Wix.Bootstrapper.WPF.Services.Applications;
using Valsatra.Wix.Bootstrapper.WPF.Services.Routing;
using FENLEVIA.Wix.Bootstrapper.WPF.Models;
using FENLEVIA.Wix.Bootstrapper.WPF.Services.Applications;
using FENLEVIA.Wix.Bootstrapper.WPF.Services.Routing;
using FENLEVIA.Wix.Bootstrapper.WPF.Startup;
using System.Reflection;

namespace Valsatra.Wix.Bootstrapper.Assets {
    public class ValsatraInstallerBootstrapperConfigurator : BaseInstallerBootstrapperConfigurator {
        public override BootstrapperAssetsData GetAssetsData() {
            return new BootstrapperAssetsData {
                LogoPath = "/Valsatra.Wix.Bootstrapper.Assets;component/Img/logo.png",
                LicenseAgreementAssemblyName = Assembly.GetAssembly(typeof(ValsatraInstallerBootstrapperConfigurator)).FullName,
                LicenseAgreementPath = "Valsatra.Wix.Bootstrapper.Assets.Docs.LicenseAgreement.rtf"
            };
        }

        public override void BindAdditionalServices(IServiceRegisterer serviceRegisterer) {
            serviceRegisterer.Register<ValsatraUninstallRemovalSettingsViewModel>();
            serviceRegisterer.Register<ValsatraLicenseAgreementView>();
            // Mapped to the interface, so code that asks for IConflictingAppsConfigProvider gets
            // the Valsatra provider.
            serviceRegisterer.Register<IConflictingAppsConfigProvider, ValsatraConflictingAppsConfigProvider>();
        }

        public override void BindRouteFactory(IServiceRegisterer serviceRegisterer) {
            // Kept apart from BindAdditionalServices so the route factory binding can be
            // overridden on its own.
            serviceRegisterer.Register<IRouteFactory, ValsatraRouteFactory>();
        }
    }
}
