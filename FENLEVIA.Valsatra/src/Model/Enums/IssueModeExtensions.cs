/*
 * Maps IssueMode to and from the proxy TrybWystawianiaEnumeracja through one two-entry dictionary.
 */
using FENLEVIA.Valsatra.GeneratedProxies._2019_09_20;
using System.Collections.Generic;
using System.Linq;

namespace FENLEVIA.Valsatra.Model.Enums
{

    public static class IssueModeExtensions
    {
        /// <summary>
        /// Unlike the forward direction, an unmatched input does not throw here. FirstOrDefault
        /// yields a default KeyValuePair, so the result is IssueMode's zero value.
        /// </summary>
        public static IssueMode ToLocalApi(this TrybWystawianiaEnumeracja input)
            => _mapping.FirstOrDefault(kv => kv.Value == input).Key;

        public static TrybWystawianiaEnumeracja ToValsaTraApi(this IssueMode input)
           => _mapping[input];

        private static Dictionary<IssueMode, TrybWystawianiaEnumeracja> _mapping = new Dictionary<IssueMode, TrybWystawianiaEnumeracja>
        {
            {IssueMode.Live, TrybWystawianiaEnumeracja.Biezacy },
            {IssueMode.Alternative, TrybWystawianiaEnumeracja.Alternatywny }
        };
    }
}
