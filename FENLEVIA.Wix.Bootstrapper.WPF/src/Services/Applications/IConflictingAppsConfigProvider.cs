namespace FENLEVIA.Wix.Bootstrapper.WPF.Services.Applications
{
    /// <summary>
    /// Names (process names without ".exe") of the applications that must not run during setup.
    /// </summary>
    public interface IConflictingAppsConfigProvider
    {
        string[] AppNames { get; }
        bool DontTreatMyParentsAndChildrenAsConflicting { get; }
        bool KillConflictingAppsIfCannotClose { get; }
    }
}
