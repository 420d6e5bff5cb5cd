/*
 * Contract returning the newest available ValsatraVersion.
 */
using Mp.Zwolnienia.Versioning;

namespace FENLEVIA.Zwolnienia.Client.Infrastructure.Business.Providers
{
    public interface INewestAvailableVersionProvider
    {
        ValsatraVersion Get();
    }
}
