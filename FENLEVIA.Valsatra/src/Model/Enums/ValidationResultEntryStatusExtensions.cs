/*
 * Converts validation entry levels between the local enum and the generated service enum through
 * one shared two-entry table, used in both directions.
 */
using System.Collections.Generic;
using System.Linq;
using GeneratedValsatraProxies = FENLEVIA.Valsatra.GeneratedProxies._2019_09_20;

namespace FENLEVIA.Valsatra.Model.Enums
{
    public static class ValidationResultEntryStatusExtensions
    {
        private static Dictionary<ValidationResultEntryLevel, GeneratedValsatraProxies.RodzajBleduWalidacjiEnumeracja> _mapping = new Dictionary<ValidationResultEntryLevel, GeneratedValsatraProxies.RodzajBleduWalidacjiEnumeracja>()
        {
            { ValidationResultEntryLevel.Error, GeneratedValsatraProxies.RodzajBleduWalidacjiEnumeracja.BLAD },
            { ValidationResultEntryLevel.Warning, GeneratedValsatraProxies.RodzajBleduWalidacjiEnumeracja.OSTRZEZENIE }
        };

        public static ValidationResultEntryLevel ToLocalApi(this GeneratedValsatraProxies.RodzajBleduWalidacjiEnumeracja input)
        {
            // Reverse lookup scans the table; an unmapped value finds nothing and returns the
            // local enum's zero value.
            return _mapping.FirstOrDefault(kv => kv.Value == input).Key;
        }

        public static GeneratedValsatraProxies.RodzajBleduWalidacjiEnumeracja ToValsaTraApi(this ValidationResultEntryLevel input)
        {
            // The indexer throws KeyNotFoundException for any level not in the table.
            return _mapping[input];
        }
    }
}
