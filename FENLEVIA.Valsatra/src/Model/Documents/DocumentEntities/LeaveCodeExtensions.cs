/*
 * Maps leave codes A to E to the service's t_KodZLA values and back. It also parses a code letter
 * from text by comparing it with the service enum member names.
 */
using System.Collections.Generic;
using System.Linq;

namespace FENLEVIA.Valsatra.Model.Documents.DocumentEntities
{
    public static class LeaveCodeExtensions
    {
        private static readonly Dictionary<LeaveCode, t_KodZLA> _mappings = new Dictionary<LeaveCode, t_KodZLA>
        {
            { LeaveCode.A, t_KodZLA.A },
            { LeaveCode.B, t_KodZLA.B },
            { LeaveCode.C, t_KodZLA.C },
            { LeaveCode.D, t_KodZLA.D },
            { LeaveCode.E, t_KodZLA.E }
        };

        public static t_KodZLA ToValsatraApi(this LeaveCode code)
        {
            return _mappings[code];
        }

        public static LeaveCode ToLocalApi(this t_KodZLA code)
        {
            // Linear scan. First throws InvalidOperationException when no entry matches.
            return _mappings.First(kv => kv.Value == code).Key;
        }

        public static LeaveCode ToLocalApiLeaveCode(this string code)
        {
            if (string.IsNullOrEmpty(code))
            {
                // Null or empty input falls back to code A.
                return LeaveCode.A;
            }
            // Trimming and upper-casing let " c " match the member name "C". Any text that names
            // no member makes First throw InvalidOperationException.
            code = code.Trim().ToUpper();
            return _mappings.First(kv => kv.Value.ToString() == code).Key;
        }
    }
}
