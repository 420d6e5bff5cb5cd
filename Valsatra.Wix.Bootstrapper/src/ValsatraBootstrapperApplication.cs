/*
 * Supplies the Burn bootstrapper entry point, handing this application and a new installer
 * configurator to a WixBootstrapper and executing it.
 */
using Valsatra.Wix.Bootstrapper.Assets;

using Microsoft.Tools.WindowsInstallerXml.Bootstrapper;

using FENLEVIA.Wix.Bootstrapper;

namespace Valsatra.Wix.Bootstrapper
{
    public class ValsatraBootstrapperApplication : BootstrapperApplication
    {
        protected override void Run()
        {
            // A new configurator is created on every Run call.
            var configurator = new ValsatraInstallerBootstrapperConfigurator();
            var bootstrapper = new WixBootstrapper(this, configurator);
            bootstrapper.Execute();
        }
    }
}
