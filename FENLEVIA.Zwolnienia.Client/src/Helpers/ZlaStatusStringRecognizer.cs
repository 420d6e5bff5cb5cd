/*
 * Classifies free-text status strings as cancelled or as issued or sent by comparing a
 * lower-cased, trimmed copy against fixed word forms. A null string yields false.
 */
namespace FENLEVIA.Zwolnienia.Client.Helpers
{
    public static class ZlaStatusStringRecognizer
    {
        public static bool RecognizeIsCancelled(string str)
        {
            var lower = str?.ToLower()?.Trim();

            return lower == "anulowane" || lower == "anulowany" || lower == "anulowano";
        }

        public static bool RecognizeIsIssuedOrSent(string str)
        {
            var lower = str?.ToLower()?.Trim();

            // The sent forms are accepted both with and without the diacritic.
            return lower == "wystawione" || lower == "wystawiony" || lower == "wystawiono" ||
                lower == "wyslany" || lower == "wysłany" || lower == "wyslane" || lower == "wysłane";
        }
    }
}
