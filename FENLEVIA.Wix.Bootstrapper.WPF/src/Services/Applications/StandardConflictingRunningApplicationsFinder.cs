/*
 * Finds running processes whose names match the configured conflicting app names. It excludes the
 * installer's own process and, when configured, its direct parents and children. Names are matched
 * with Process.GetProcessesByName, and parent and child links come from WMI queries on
 * Win32_Process. FindRunningApplication looks up a single name. FindRunningApplications uses the
 * configured list and turns any error into an empty result.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Management;

namespace FENLEVIA.Wix.Bootstrapper.WPF.Services.Applications
{
    public class StandardConflictingRunningApplicationsFinder : IConflictingRunningApplicationsFinder
    {
        private readonly IConflictingAppsConfigProvider _conflictingAppsConfigProvider;

        public StandardConflictingRunningApplicationsFinder(IConflictingAppsConfigProvider conflictingAppsConfigProvider)
        {
            _conflictingAppsConfigProvider = conflictingAppsConfigProvider;
        }

        public Process FindRunningApplication(string name)
        {
            Logger.Log("Searching for running app with name " + name);

            // Only one name is searched. The result is the first process other than this one, in
            // the order GetProcessesByName returns them, or null when there is none.
            var appProcesses = FindProcessesByNames(name).ToArray();
            var current = Process.GetCurrentProcess();
            // Excluding the current id stops the installer from matching itself when it runs under
            // a searched name.
            var processFound = appProcesses.FirstOrDefault(x => x.Id != current.Id);

            Logger.Log("Found running app for name " + name + ": " + processFound?.ProcessName);

            return processFound;
        }

        /// <summary>
        /// Finds running processes with names from <see cref="IConflictingAppsConfigProvider"/>, omitting the current instance.
        /// It optionally omits the parents and children of the current instance if the <see cref="IConflictingAppsConfigProvider"/> has <see cref="IConflictingAppsConfigProvider.DontTreatMyParentsAndChildrenAsConflicting"/> value set to <c>true</c>.
        /// </summary>
        public IEnumerable<Process> FindRunningApplications()
        {
            // With a null provider the name list is empty. The later read of its setting then
            // throws inside the try, and the catch returns an empty array.
            var processNames = _conflictingAppsConfigProvider?.AppNames ?? new string[0];

            Logger.Log("Searching for running apps with names " + string.Join(",", processNames));

            try
            {
                var appProcesses = FindProcessesByNames(processNames);
                var current = Process.GetCurrentProcess();

                // This is a lazy filter over a list that is already built, so the later Any and
                // ToArray calls re-run only the cheap filters.
                appProcesses = appProcesses.Where(x => x.Id != current.Id);

                if (_conflictingAppsConfigProvider.DontTreatMyParentsAndChildrenAsConflicting)
                {
                    // Children are removed first. Parents are then looked for among the remaining
                    // candidates. Both steps run WMI queries.
                    appProcesses = OmitCurrentProcessChildren(current, appProcesses);
                    appProcesses = OmitCurrentProcessParents(current, appProcesses);
                }

                if (appProcesses.Any())
                {
                    Logger.Log($"Found conflicting processes for {current.Id}: {string.Join(",", appProcesses.Select(x => x.Id + " " + x.ProcessName))}");
                }

                // Materialized so the caller gets a fixed snapshot, and the WMI-backed filters are
                // not re-run on each enumeration.
                return appProcesses.ToArray();
            }
            catch (Exception e)
            {
                Logger.Log($"Error when searching for conflicting apps {string.Join(",", processNames)}: {e}");

                // Any failure, such as a WMI query error, yields an empty array, so the caller
                // sees no conflicts.
                return new Process[0];
            }
        }

        /// <summary>
        /// Results for each name are appended in order, so a process matching two names appears
        /// twice. A name whose lookup throws is skipped. GetProcessesByName matches names without
        /// the .exe extension.
        /// </summary>
        private IEnumerable<Process> FindProcessesByNames(params string[] appNames)
        {
            var appProcesses = new List<Process>();

            foreach (var app in appNames)
            {
                try
                {
                    var exactApps = Process.GetProcessesByName(app);
                    appProcesses.AddRange(exactApps);
                }
                catch
                {
                    // ignored
                }
            }

            return appProcesses;
        }

        private IEnumerable<Process> OmitCurrentProcessChildren(Process currentProcess, IEnumerable<Process> processes)
        {
            // One WMI query for the direct children of the current process. Grandchildren are not
            // included.
            var currentProcessChildren = GetChildProcesses(currentProcess).ToArray();

            if (!currentProcessChildren.Any())
            {
                return processes;
            }

            // Keeps the candidates whose id matches no child id. For example, children {12, 40}
            // and candidates {12, 55} leave only 55.
            return processes.Where(
                x => currentProcessChildren.All(
                    y =>
                        y.Id != x.Id));
        }

        /// <summary>
        /// Finds parents by asking each candidate for its children and checking whether the current
        /// process is among them. That costs one WMI query per candidate, and only a direct parent
        /// is found.
        /// </summary>
        private IEnumerable<Process> OmitCurrentProcessParents(Process currentProcess, IEnumerable<Process> processes)
        {
            var parents = new List<Process>();

            foreach (var process in processes)
            {
                var children = GetChildProcesses(process).ToArray();

                if (children.Any(x => x.Id == currentProcess.Id))
                {
                    parents.Add(process);
                }
            }

            if (!parents.Any())
            {
                return processes;
            }

            return processes.Where(x => parents.All(y => y.Id != x.Id)).ToList();
        }

        private IEnumerable<Process> GetChildProcesses(Process process)
        {
            var list = new List<Process>();
            // The WQL filter on ParentProcessID selects the direct children of the given process
            // id.
            var searcher = new ManagementObjectSearcher($"Select * From Win32_Process Where ParentProcessID={process.Id}");

            foreach (ManagementObject item in searcher.Get())
            {
                // GetProcessById throws if a child exits between the query and this call. That
                // exception propagates to the catch in FindRunningApplications.
                list.Add(Process.GetProcessById(Convert.ToInt32(item["ProcessID"])));
            }

            return list;
        }
    }
}
