using System.Diagnostics;
using FENLEVIA.Wix.Bootstrapper.WPF.Services.Applications;
using Valsatra.Wix.Bootstrapper.WPF.Services.Applications;
using Xunit;

namespace Installer.Tests
{
    public class ConflictingApplicationsTests
    {
        /// <summary>
        /// A program without a window does not close when asked, so the closer kills it.
        /// </summary>
        [Fact]
        public void ProgramThatDoesNotCloseIsKilledBeforeTheUpgrade()
        {
            var program = Process.Start(new ProcessStartInfo("sleep", "60") { UseShellExecute = false });

            var errors = new StandardConflictingRunningApplicationsCloser(new ValsatraConflictingAppsConfigProvider())
                .TryCloseConflictingRunningApps(new[] { program }).Result;

            Assert.Empty(errors);
            Assert.True(program.WaitForExit(5000));
        }
    }
}
