/*
 * Joins only the values that are not null, empty or whitespace; a null array gives an empty
 * string.
 */
using System.Linq;

namespace FENLEVIA.Common.Helpers
{
    public static class StringHelper
    {
        public static string JoinNotNull(string separator, params string[] values)
            => string.Join(separator, values?.Where(v => !string.IsNullOrWhiteSpace(v)) ?? new string[0]);
    }
}
