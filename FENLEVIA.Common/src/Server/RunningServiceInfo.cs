namespace FENLEVIA.Common.Server
{
    /// <summary>
    /// One running service, as listed by IRunningServicesProvider.
    /// </summary>
    public class RunningServiceInfo
    {
    }
}
