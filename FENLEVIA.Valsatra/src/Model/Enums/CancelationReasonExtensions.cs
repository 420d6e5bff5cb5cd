/*
 * Translates a CancelationReason into a one-letter code and a Polish explanation text for the
 * Valsatra API, each through its own static lookup table keyed by the enum.
 */
using System.Collections.Generic;

namespace FENLEVIA.Valsatra.Model.Enums
{
    using static CancelationReason;
    public static class CancelationReasonExtensions
    {
        /// <summary>
        /// Throws KeyNotFoundException for any reason not listed in _codeMappings, for example a
        /// value cast from an integer.
        /// </summary>
        public static string ToValsatraApiCode(this CancelationReason reason)
            => _codeMappings[reason];

        public static string ToValsatraApiExplanation(this CancelationReason reason)
            => _explanationMappings[reason];

        private static Dictionary<CancelationReason, string> _codeMappings = new Dictionary<CancelationReason, string>
        {
            { InvalidDate, "X" },
            { WrongData, "E" }
        };

        /// <summary>
        /// Holds the same keys as _codeMappings, so both methods accept the same reasons.
        /// </summary>
        private static Dictionary<CancelationReason, string> _explanationMappings = new Dictionary<CancelationReason, string>
        {
            { InvalidDate, "Błędna data wystawienia" },
            { WrongData, "Błędne dane" }
        };
    }
}
