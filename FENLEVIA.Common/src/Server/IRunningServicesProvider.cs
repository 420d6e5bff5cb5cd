/*
 * Exposes information on running services and one remote notifier address string.
 */
using System.Collections.Generic;

namespace FENLEVIA.Common.Server
{
    public interface IRunningServicesProvider
    {
        IEnumerable<RunningServiceInfo> RunningServices { get; }
        string RemoteNotifierAddress { get; }
    }
}
