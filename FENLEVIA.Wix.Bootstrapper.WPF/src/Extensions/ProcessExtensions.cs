/*
 * Extension helpers that check, close and kill a Process, logging each attempt. TryCloseProcess
 * hands the work to ProcessAwaiter with a fixed ten-second limit. IsClosed swallows errors and
 * reports them as still running. KillProcess logs errors and then rethrows them.
 */
using System;
using System.Diagnostics;
using System.Threading.Tasks;
using FENLEVIA.Wix.Bootstrapper.WPF.Services;
using FENLEVIA.Wix.Bootstrapper.WPF.Services.Applications;

namespace FENLEVIA.Wix.Bootstrapper.WPF.Extensions
{
    public static class ProcessExtensions
    {
        public static bool IsClosed(this Process process)
        {
            // If reading HasExited throws, the error is logged and the process is treated as still
            // running. Callers then keep waiting, or fall back to killing it.
            try
            {
                return process.HasExited;
            }
            catch (Exception e)
            {
                Logger.Log(
                    $"Error when trying to wait for process {process.ProcessName}(PID {process.Id}) to close {e.Message}.");

                return false;
            }
        }

        public static async Task<bool> TryCloseProcess(this Process process)
        {
            Logger.Log($"Trying to close process {process.ProcessName}(PID {process.Id}).");

            var awaiter = new ProcessAwaiter(process);
            // Yields true when the process exits within ten seconds of being asked to close its
            // main window, and false when the timeout comes first.
            return await awaiter.CloseProcessAndAwaitExit(TimeSpan.FromSeconds(10)).ConfigureAwait(false);
        }

        public static void KillProcess(this Process process)
        {
            try
            {
                Logger.Log($"Kill process {process.ProcessName}(PID {process.Id}).");

                process.Kill();
            }
            catch (Exception e)
            {
                Logger.Log($"Error when trying to kill process {process.ProcessName}(PID {process.Id}): {e.Message}.");

                // Rethrowing lets the caller record the failure. The conflicting-apps closer turns
                // it into a ProcessError.
                throw;
            }
        }
    }
}
