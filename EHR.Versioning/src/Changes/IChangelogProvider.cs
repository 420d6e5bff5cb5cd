/*
 * Contract for fetching changelog text of the running build and of a pending update.
 */
namespace EHR.Versioning.Changes
{
    public interface IChangelogProvider
    {
        string ProvideCurrentVersionChangelog();
        string ProvideLocalUpdateChangelog();
    }
}
