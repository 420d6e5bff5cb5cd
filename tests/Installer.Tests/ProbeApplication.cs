using System.Windows.Threading;
using Microsoft.Tools.WindowsInstallerXml.Bootstrapper;
using FENLEVIA.Wix.Bootstrapper.Services;
using FENLEVIA.Wix.Bootstrapper.WPF.Components.Steps.Summary;
using FENLEVIA.Wix.Bootstrapper.WPF.Services;
using FENLEVIA.Wix.Bootstrapper.WPF.Services.Applications;
using FENLEVIA.Wix.Bootstrapper.WPF.Services.Routing;

[assembly: BootstrapperApplication(typeof(Installer.Tests.ProbeApplication))]

namespace Installer.Tests
{
    /// <summary>
    /// A bootstrapper application that does what a wizard step would (choose the route, cancel
    /// during progress, show the summary) with the project's engine, and reports the outcome in
    /// engine variables, since it runs in the stand-in's application domain.
    /// </summary>
    public class ProbeApplication : BootstrapperApplication
    {
        protected override void Run()
        {
            var engine = new BootstrapperInstallationEngine(this, BundleDescriptor.GetBundleInfo());
            switch (Engine.StringVariables["PROBE"])
            {
                case "route":
                    engine.ExecutionModeDetermined += (sender, mode) =>
                    {
                        Engine.StringVariables["ROUTE"] = mode.ToString();
                        engine.Quit();
                    };
                    engine.DetectExecutionMode();
                    return;
                case "cancel":
                    engine.InstallProgressChanged += (sender, progress) =>
                    {
                        if (progress.Percentage >= 30) engine.CancelInstallation();
                    };
                    break;
                case "summary":
                    var summary = new InstallSummaryViewModel(new StandardRouter(), engine, new ProductDataProvider(engine),
                        new InstalledApplicationLauncher(engine));
                    engine.EngineQuit += (sender, mode) => Engine.StringVariables["SUMMARY"] = summary.IsFailed + ": " + summary.CloseMessage;
                    break;
            }

            new EmbeddedRunner(engine, Dispatcher.CurrentDispatcher).Run(Command.Action);
        }
    }
}
