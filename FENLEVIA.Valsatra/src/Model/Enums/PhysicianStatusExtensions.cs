/*
 * Converts PhysicianStatus to the single-letter codes used by the Valsatra API and parses such
 * codes back, tolerating blank input and differences in case or surrounding whitespace.
 */
using System.Collections.Generic;
using System.Linq;

namespace FENLEVIA.Valsatra.Model.Enums
{
    public static class PhysicianStatusExtensions
    {
        public static string ToValsatraApi(this PhysicianStatus status)
            => _stringMappings[status];

        public static PhysicianStatus ToLocalApiPhysicianStatus(this string status)
        {
            if (string.IsNullOrWhiteSpace(status)) return PhysicianStatus.Unknown;

            // Normalizes before comparing: for example, " k " becomes "K" and yields
            // ApplicationMade. ToUpper uses the current culture.
            status = status.Trim().ToUpper();

            // A non-blank code not in the table returns default(PhysicianStatus), the enum's zero
            // value, which is not necessarily Unknown.
            return _stringMappings
                .FirstOrDefault(m => m.Value == status).Key;
        }

        private static Dictionary<PhysicianStatus, string> _stringMappings = new Dictionary<PhysicianStatus, string>
        {
            {PhysicianStatus.ApplicationMade,"K" },
            {PhysicianStatus.CanIssueZla, "A" },
            {PhysicianStatus.IssuingZlaNotPermitted, "O" },
        };
    }
}
