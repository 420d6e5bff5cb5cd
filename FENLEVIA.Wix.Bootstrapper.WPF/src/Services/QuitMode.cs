namespace FENLEVIA.Wix.Bootstrapper.WPF.Services
{
    /// <summary>
    /// How the engine is told to quit; the installation engine maps each mode to an exit code.
    /// </summary>
    public enum QuitMode
    {
        Relaunch,
        DoReboot,
        Cancel,
        Close
    }
}
