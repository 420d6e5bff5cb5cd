/*
 * Runs the installer's bootstrapper application inside BurnEngine, either the product's own
 * application or ProbeApplication from this assembly. It checks exit codes, engine variables and
 * the registration file. RunBurn passes the test folder and a registration file inside a per-test
 * temp folder. For a probe run it also writes a copy of BootstrapperCore.config that names this
 * assembly. Register writes an earlier registration with a chosen bundle id and version, so
 * detection sees an existing install. Dispose deletes the temp folder.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Burn;
using Xunit;

namespace Installer.Tests
{
    /// <summary>
    /// Runs the bootstrapper application under the Burn stand-in: the product's own application
    /// (Valsatra.Wix.Bootstrapper, embedded display) or the probe application of this assembly.
    /// </summary>
    public class InstallerTests : IDisposable
    {
        private static readonly string Folder = AppDomain.CurrentDomain.BaseDirectory;
        private readonly string _temp = Path.Combine(Path.GetTempPath(), "installer-tests-" + Guid.NewGuid().ToString("N"));
        private readonly string _registration;

        public InstallerTests()
        {
            Directory.CreateDirectory(_temp);
            _registration = Path.Combine(_temp, "registration.txt");
        }

        public void Dispose()
        {
            Directory.Delete(_temp, true);
        }

        private Tuple<int, Dictionary<string, string>> RunBurn(bool probe, params string[] args)
        {
            // The arguments start with the folder holding the bundle, then the registration file
            // the engine reads and writes.
            var arguments = new List<string> { Folder, "/registration", _registration };
            if (probe)
            {
                // Only the assembly name in the config changes, so the engine loads
                // ProbeApplication through this assembly's BootstrapperApplication attribute.
                var config = File.ReadAllText(Path.Combine(Folder, "BootstrapperCore.config"))
                    .Replace("assemblyName=\"Valsatra.Wix.Bootstrapper\"", "assemblyName=\"Installer.Tests\"");
                File.WriteAllText(Path.Combine(_temp, "probe.config"), config);
                arguments.AddRange(new[] { "/config", Path.Combine(_temp, "probe.config") });
            }
            arguments.AddRange(args);

            // Log text is discarded. Run returns the exit code, and the variables are read once it
            // has ended.
            var engine = new BurnEngine(BurnOptions.Parse(arguments.ToArray()), text => { });
            return Tuple.Create(engine.Run(), engine.Variables);
        }

        private void Register(string bundleId, string version)
        {
            // A null id registers the bundle's own id taken from the manifest in the test folder.
            new Registration { BundleId = bundleId ?? BundleManifest.Load(Folder).BundleId, Version = version }.Save(_registration);
        }

        [Theory]
        [InlineData(null, null, "/install", "/embedded", "Install")]
        [InlineData(null, "1.0.0.0", "/install", "/embedded", "AlreadyInstalled")]
        [InlineData("{0D1E2F3A-0000-4000-8000-000000000001}", "0.9.0.0", "/install", "/passive", "Upgrade")]
        [InlineData("{0D1E2F3A-0000-4000-8000-000000000001}", "0.9.0.0", "/install", "/quiet", "SilentUpgrade")]
        [InlineData("{0D1E2F3A-0000-4000-8000-000000000001}", "2.0.0.0", "/install", "/passive", "Downgrade")]
        [InlineData(null, "1.0.0.0", "/uninstall", "/passive", "Uninstall")]
        [InlineData(null, null, "/help", "/passive", "Help")]
        public void DetectedStateChoosesTheRoute(string registeredBundleId, string registeredVersion, string action, string display, string route)
        {
            if (registeredVersion != null) Register(registeredBundleId, registeredVersion);

            // The probe stores the chosen route in ROUTE and quits without applying anything.
            var result = RunBurn(true, action, display, "PROBE=route");

            Assert.Equal(route, result.Item2["ROUTE"]);
        }

        [Fact]
        public void EmbeddedInstallThenUninstallEndWithSuccessAndKeepTheVariables()
        {
            var installDir = Path.Combine(_temp, "app");

            var install = RunBurn(false, "/install", "/embedded", "INSTALLDIR=" + installDir);

            Assert.Equal(0, install.Item1);
            // The INSTALLDIR given at install is kept in the registration. Uninstall gets it back
            // without being passed it again.
            Assert.Equal(installDir, Registration.Load(_registration).Variables["INSTALLDIR"]);

            var uninstall = RunBurn(false, "/uninstall", "/embedded", "DO_REMOVE_APP_DATA_DIR=1");

            Assert.Equal(0, uninstall.Item1);
            Assert.Equal(installDir, uninstall.Item2["INSTALLDIR"]);
            Assert.Equal("1", uninstall.Item2["DO_REMOVE_APP_DATA_DIR"]);
            // Uninstalling removes the registration file.
            Assert.False(File.Exists(_registration));
        }

        [Fact]
        public void EmbeddedOtherActionQuitsNotExecuted()
        {
            // An embedded /repair returns 1626 and registers nothing.
            Assert.Equal(1626, RunBurn(false, "/repair", "/embedded").Item1);
            Assert.False(File.Exists(_registration));
        }

        [Fact]
        public void CancelDuringProgressEndsInUserExit()
        {
            // The probe cancels once progress reaches 30 percent. The run then returns 1602 and
            // leaves no registration.
            var result = RunBurn(true, "/install", "/embedded", "PROBE=cancel", "INSTALLDIR=" + _temp);

            Assert.Equal(1602, result.Item1);
            Assert.False(File.Exists(_registration));
        }

        [Fact]
        public void FilesInUseAbortWithFailure()
        {
            // The run with /filesinuse and app.exe returns 1603 and leaves no registration.
            Assert.Equal(1603, RunBurn(false, "/install", "/embedded", "/filesinuse", "app.exe", "INSTALLDIR=" + _temp).Item1);
            Assert.False(File.Exists(_registration));
        }

        [Fact]
        public void ErrorDuringApplyEndsInFailureSummary()
        {
            // The probe writes the summary's failed flag and close message into SUMMARY when the
            // engine quits after the failed apply.
            var result = RunBurn(true, "/install", "/embedded", "/fail", "40", "PROBE=summary", "INSTALLDIR=" + _temp);

            Assert.Equal(1603, result.Item1);
            Assert.Equal("True: Aplikacja FENLEVIA Zwolnienia 1.0.0.0 nie została zainstalowana. Wystąpił problem z aplikacją instalatora.",
                result.Item2["SUMMARY"]);
        }
    }
}
