/*
 * Maps InsuranceProvider to the service's t_InstUbeZLA values and back. It also parses the textual
 * codes "1" to "4" into providers. The enum table and the string table must list the same
 * providers in the same pairing, because the two conversion paths use separate dictionaries.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace FENLEVIA.Valsatra.Model.Documents.DocumentEntities
{
    public static class InsuranceProviderExtensions
    {
        private static readonly Dictionary<InsuranceProvider, t_InstUbeZLA> _mappings = new Dictionary<InsuranceProvider, t_InstUbeZLA>
        {
            { InsuranceProvider.Zus, t_InstUbeZLA.Item1 },
            { InsuranceProvider.Krus, t_InstUbeZLA.Item2 },
            { InsuranceProvider.OtherInPoland, t_InstUbeZLA.Item3 },
            { InsuranceProvider.OtherAbroad, t_InstUbeZLA.Item4 }
        };

        private static readonly Dictionary<InsuranceProvider, string> _stringMappings = new Dictionary<InsuranceProvider, string>
        {
            { InsuranceProvider.Zus, "1" },
            { InsuranceProvider.Krus, "2" },
            { InsuranceProvider.OtherInPoland, "3" },
            { InsuranceProvider.OtherAbroad, "4" }
        };

        public static t_InstUbeZLA ToValsatraApi(this InsuranceProvider provider)
        {
            return _mappings[provider];
        }

        public static InsuranceProvider ToLocalApi(this t_InstUbeZLA provider)
        {
            // The reverse lookup is a linear scan. First throws InvalidOperationException if the
            // value is in neither table row.
            return _mappings.First(kv => kv.Value == provider).Key;
        }

        [Obsolete("TODO: check results")]
        public static InsuranceProvider ToLocalApiInsuredIn(this string input)
        {
            if (string.IsNullOrEmpty(input))
            {
                // Null or empty input yields the zero value of InsuranceProvider instead of a
                // mapped member.
                return 0;
            }
            input = input.Trim();
            // FirstOrDefault on a dictionary returns a default KeyValuePair when nothing matches,
            // so unknown codes also yield the zero value. For example, " 3 " trims to "3" and
            // gives OtherInPoland, while "9" gives the zero value.
            return _stringMappings.FirstOrDefault(kv => kv.Value == input).Key;
        }

    }
}
