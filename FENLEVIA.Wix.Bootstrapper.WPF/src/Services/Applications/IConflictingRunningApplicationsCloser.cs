/*
 * Contract for closing the given processes and returning errors for those that could not be
 * closed.
 */
using System.Diagnostics;
using System.Threading.Tasks;

namespace FENLEVIA.Wix.Bootstrapper.WPF.Services.Applications
{
    public interface IConflictingRunningApplicationsCloser
    {
        Task<ProcessError[]> TryCloseConflictingRunningApps(Process[] conflictingApps);
    }
}
