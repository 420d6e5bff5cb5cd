/*
 * Maps validation result statuses between the local enum and the generated service enum using a
 * single three-entry table read in both directions.
 */
using System.Collections.Generic;
using System.Linq;
using GeneratedValsatraProxies = FENLEVIA.Valsatra.GeneratedProxies._2019_09_20;

namespace FENLEVIA.Valsatra.Model.Enums
{
    public static class ValidationResultImportanceLevelExtensions
    {
        private static Dictionary<ValidationResultStatus, GeneratedValsatraProxies.RezultatWalidacjiEnumeracja> _mapping = new Dictionary<ValidationResultStatus, GeneratedValsatraProxies.RezultatWalidacjiEnumeracja>()
        {
            { ValidationResultStatus.Positive, GeneratedValsatraProxies.RezultatWalidacjiEnumeracja.POZYTYWNY },
            { ValidationResultStatus.Negative, GeneratedValsatraProxies.RezultatWalidacjiEnumeracja.NEGATYWNY },
            { ValidationResultStatus.Warning, GeneratedValsatraProxies.RezultatWalidacjiEnumeracja.OSTRZEZENIE }
        };

        public static ValidationResultStatus ToLocalApi(this GeneratedValsatraProxies.RezultatWalidacjiEnumeracja input)
        {
            // FirstOrDefault over the pairs returns a default pair when no value matches, so its
            // Key is the local enum's zero value.
            return _mapping.FirstOrDefault(kv => kv.Value == input).Key;
        }

        public static GeneratedValsatraProxies.RezultatWalidacjiEnumeracja ToValsaTraApi(this ValidationResultStatus input)
        {
            // A status missing from the table makes the indexer throw KeyNotFoundException.
            return _mapping[input];
        }
    }
}
