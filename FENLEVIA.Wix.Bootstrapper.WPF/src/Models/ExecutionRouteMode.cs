namespace FENLEVIA.Wix.Bootstrapper.WPF.Models
{
    /// <summary>
    /// The route chosen once detection is done; each value has its route in the route factory.
    /// </summary>
    public enum ExecutionRouteMode
    {
        Install,
        Uninstall,
        AlreadyInstalled,
        Upgrade,
        SilentUpgrade,
        Downgrade,
        Help
    }
}
