/*
 * Contract for locating running processes, either one by name or all that count as conflicting.
 */
using System.Collections.Generic;
using System.Diagnostics;

namespace FENLEVIA.Wix.Bootstrapper.WPF.Services.Applications
{
    public interface IConflictingRunningApplicationsFinder
    {
        Process FindRunningApplication(string name);
        IEnumerable<Process> FindRunningApplications();
    }
}
