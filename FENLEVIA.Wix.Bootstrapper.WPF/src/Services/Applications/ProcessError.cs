/*
 * Name of a process that could not be closed and the reason, as collected by the conflicting-apps
 * closer.
 */
namespace FENLEVIA.Wix.Bootstrapper.WPF.Services.Applications
{
    public class ProcessError
    {
        public string ProcessName { get; set; }
        public string Message { get; set; }
    }
}
