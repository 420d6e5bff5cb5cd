/*
 * Reports whether a value is present: it must be non-null, and a string must also be non-empty,
 * though whitespace counts.
 */
namespace FENLEVIA.Common.Helpers
{
    public static class HasValueHelper
    {
        public static bool Check(object input)
        {
            var text = input as string;

            if (text != null) return !string.IsNullOrEmpty(text);

            return input != null;
        }
    }
}
