/*
 * Checks that the licence step's Next command stays disabled until LicenseAccepted is set. The
 * step is built with a real router and dialog service and null as its third argument.
 */
using FENLEVIA.Wix.Bootstrapper.WPF.Components.Steps.License;
using FENLEVIA.Wix.Bootstrapper.WPF.Services.Dialogs;
using FENLEVIA.Wix.Bootstrapper.WPF.Services.Routing;
using Xunit;

namespace Installer.Tests
{
    public class WizardStepTests
    {
        [Fact]
        public void LicenceStepGoesOnOnlyOnceAccepted()
        {
            var step = new LicenseAgreementViewModel(new StandardRouter(), new StandardDialogService(), null);

            Assert.False(step.NextCommand.CanExecute(null));
            step.LicenseAccepted = true;
            Assert.True(step.NextCommand.CanExecute(null));
        }
    }
}
