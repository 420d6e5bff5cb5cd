/*
 * Reports the running version from the assembly's version, falling back to MinVersion when the
 * assembly or converted version is null.
 */
using System.Reflection;

namespace Mp.Zwolnienia.Versioning
{
    public static class CurrentValsatraVersionProvider
    {
        public static ValsatraVersion CurrentValsatraVersion =>
            Assembly.GetAssembly(typeof(ValsatraVersion))?.GetName().Version.ToValsatraVersion() ?? ValsatraVersion.MinVersion;
    }
}
