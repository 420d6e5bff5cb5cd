/*
 * Converts a System.Version into a ValsatraVersion, clamping undefined (negative) parts to zero
 * and returning null when no part is positive.
 */
using System;
using System.Linq;

namespace Mp.Zwolnienia.Versioning
{
    public static class SystemVersionExtensions
    {
        public static ValsatraVersion ToValsatraVersion(this Version systemVersion)
        {
            if (systemVersion == null)
                return null;
            int[] versions = {systemVersion.Major, systemVersion.Minor, systemVersion.Build, systemVersion.Revision};
            if (!versions.All(vn => vn <= 0))
                return new ValsatraVersion(string.Join(".", versions.Select(number => number >= 0 ? number : 0)));
            return null;
        }
    }
}
