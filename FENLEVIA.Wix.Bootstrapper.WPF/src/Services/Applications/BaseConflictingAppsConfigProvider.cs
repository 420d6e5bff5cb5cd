/*
 * Subclasses list the conflicting process names. By default the installer's parents and children
 * are ignored, and apps that will not close are killed.
 */
namespace FENLEVIA.Wix.Bootstrapper.WPF.Services.Applications
{
    public abstract class BaseConflictingAppsConfigProvider : IConflictingAppsConfigProvider
    {
        public abstract string[] AppNames { get; }

        public virtual bool DontTreatMyParentsAndChildrenAsConflicting => true;
        public virtual bool KillConflictingAppsIfCannotClose => true;
    }
}
