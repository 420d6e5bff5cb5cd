/*
 * Wraps a proxy validation result as a local status plus converted entries, and exposes the
 * error-level descriptions as one line of text.
 */
using FENLEVIA.Valsatra.GeneratedProxies._2019_09_20;
using FENLEVIA.Valsatra.Model.Enums;
using System.Linq;

namespace FENLEVIA.Valsatra.Model
{
    public class ZusValidationResultDto
    {
        public ValidationResultStatus Status { get; private set; }
        public ZusValidationResultEntryDto[] Entries { get; private set; }

        /// <summary>
        /// Joins the descriptions of error-level entries with ", " and leaves entries at other
        /// levels out; with two errors "X" and "Y" plus one non-error entry the result is "X, Y".
        /// Null Entries gives an empty string.
        /// </summary>
        public string Display => string.Join(", ", Entries?
            .Where(en => en.Level == ValidationResultEntryLevel.Error)
            .Select(e => e.ErrorDescription)
            ?? new string[] { });

        public ZusValidationResultDto(docTypeRef_RezultatWalidacji validationResult)
        {
            Status = validationResult.Rezultat.ToLocalApi();
            // A missing error list stays null rather than becoming an empty array.
            Entries = validationResult.BladWalidacji?.Select(w => new ZusValidationResultEntryDto(w)).ToArray();
        }

        public override string ToString()
        {
            return Display;
        }
    }
}
