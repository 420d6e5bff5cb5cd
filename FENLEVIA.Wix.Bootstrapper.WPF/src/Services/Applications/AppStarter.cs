/*
 * Starts an external program with a visible window and can wait until it is ready for input. The
 * Process handle is disposed afterwards, without waiting for the program to exit.
 */
using System;
using System.Diagnostics;

namespace FENLEVIA.Wix.Bootstrapper.WPF.Services.Applications
{
    public static class AppStarter
    {
        public static void ExecuteApp(string appName, string args, string workingDirPath, bool useShellExecute = false, bool waitForInput = true)
        {
            var startInfo = new ProcessStartInfo
            {
                CreateNoWindow = false,
                UseShellExecute = useShellExecute,
                FileName = appName,
                Arguments = args,
                WorkingDirectory = workingDirPath,
            };

            using (var process = Process.Start(startInfo))
            {
                // Process.Start can return null, for example when shell execution reuses an
                // existing process. That case is turned into an exception.
                if (process == null)
                {
                    throw new Exception("Process " + startInfo.FileName + " cannot be started");
                }

                if (waitForInput)
                {
                    // WaitForInputIdle blocks until the new process's message loop is idle. It
                    // throws if the process has no graphical interface, so pass false for console
                    // programs.
                    process.WaitForInputIdle();
                }
            }
        }
    }
}
