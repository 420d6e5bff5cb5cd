/*
 * Deployment roles: standalone, or the client or host side of a server.
 */
namespace EHR.Versioning
{
    public enum EhrInfrastructureType
    {
        Standalone,
        ServerClient,
        ServerHost
    }
}
