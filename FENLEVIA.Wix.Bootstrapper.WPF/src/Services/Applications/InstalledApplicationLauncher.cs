/*
 * Launches the installed product's executable from the install directory reported by the
 * installation engine, without waiting for it. A missing file and any error from starting the
 * process are only logged, not thrown.
 */
using System;
using System.IO;

namespace FENLEVIA.Wix.Bootstrapper.WPF.Services.Applications
{
    public class InstalledApplicationLauncher : IInstalledApplicationLauncher
    {
        private readonly IInstallationEngine _installationEngine;

        public InstalledApplicationLauncher(IInstallationEngine installationEngine)
        {
            _installationEngine = installationEngine;
        }

        public void Launch(string exeFileName = null, string args = null)
        {
            var installDirPath = _installationEngine.InstallDirectoryPath;
            // A null name falls back to the engine's configured executable. For example, Launch()
            // runs ExecutableFileName inside the install directory, while Launch("tool.exe") runs
            // tool.exe there.
            exeFileName = exeFileName ?? _installationEngine.ExecutableFileName;
            var exePath = Path.Combine(installDirPath, exeFileName);

            Logger.Log("Launching app " + exePath + " with args " + args);

            try
            {
                if (!File.Exists(exePath))
                {
                    Logger.Log("Error when trying to execute exe, file not found " + exePath);
                    return;
                }

                // The install directory is used as the working directory, so relative paths in the
                // app resolve there. Skipping the input-idle wait keeps this call from blocking.
                AppStarter.ExecuteApp(exePath, args, installDirPath, waitForInput: false);
            }
            catch (Exception e)
            {
                Logger.Log($"Error when trying to execute exe {exePath} with args {args}: {e}");
            }
        }
    }
}
