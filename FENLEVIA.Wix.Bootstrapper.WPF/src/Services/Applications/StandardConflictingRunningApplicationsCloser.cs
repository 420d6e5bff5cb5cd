/*
 * Closes conflicting processes one at a time. It first asks each to close and waits up to ten
 * seconds, then, if configured, forces a kill. A ProcessError is collected for each process that
 * stays running or fails. Because the processes are handled in sequence, the total time grows with
 * their count.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Threading.Tasks;
using FENLEVIA.Wix.Bootstrapper.WPF.Extensions;

namespace FENLEVIA.Wix.Bootstrapper.WPF.Services.Applications
{
    public class StandardConflictingRunningApplicationsCloser : IConflictingRunningApplicationsCloser
    {
        private readonly IConflictingAppsConfigProvider _conflictingAppsConfigProvider;

        public StandardConflictingRunningApplicationsCloser(IConflictingAppsConfigProvider conflictingAppsConfigProvider)
        {
            _conflictingAppsConfigProvider = conflictingAppsConfigProvider;
        }

        public async Task<ProcessError[]> TryCloseConflictingRunningApps(Process[] conflictingApps)
        {
            // The capacity equals the input count, which is the most errors possible: at most one
            // per process. A null array throws here.
            var errors = new List<ProcessError>(conflictingApps.Length);

            foreach (var appProcess in conflictingApps)
            {
                try
                {
                    // A process that exits within the timeout needs nothing more, so the loop
                    // moves on.
                    if (await appProcess.TryCloseProcess()
                        .ConfigureAwait(false))
                    {
                        continue;
                    }

                    if (_conflictingAppsConfigProvider.KillConflictingAppsIfCannotClose)
                    {
                        appProcess.KillProcess();
                        // Kill does not wait for the exit, so the two-second pause gives the
                        // process time to end before the next one is handled.
                        await Task.Delay(TimeSpan.FromSeconds(2))
                            .ConfigureAwait(false);
                        continue;
                    }

                    // Reached only when the close timed out and killing is disabled. The message
                    // is fixed Polish text.
                    errors.Add(
                        new ProcessError
                        {
                            ProcessName = appProcess.ProcessName,
                            Message = "Odmowa dostępu.",
                        });
                }
                catch (Exception e)
                {
                    // Exceptions from closing or killing, including KillProcess's rethrow, become
                    // errors carrying the exception message, so one failure does not stop the
                    // remaining processes.
                    errors.Add(
                        new ProcessError
                        {
                            ProcessName = appProcess.ProcessName,
                            Message = e.Message
                        });
                }
            }

            return errors.ToArray();
        }
    }
}
