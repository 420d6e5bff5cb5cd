/*
 * Converts a System.Version to an EhrVersion, setting undefined parts (-1) to 0.
 */
using System;
using System.Linq;

namespace EHR.Versioning
{
    public static class SystemVersionExtensions
    {
        public static EhrVersion ToEhrVersion(this Version systemVersion)
        {
            if (systemVersion == null)
            {
                return null;
            }

            var vNrs = new[] {systemVersion.Major, systemVersion.Minor, systemVersion.Build, systemVersion.Revision};
            if (!vNrs.All(vn => vn <= 0))
            {
                return new EhrVersion(string.Join(".", vNrs.Select(number => number >= 0 ? number : 0)));
            }

            return null;
        }
    }
}
