/*
 * Treats a reply as yes or no when, after trimming and lowercasing, it starts with "tak" or "nie".
 * Null or blank text is neither, and a reply such as "Nieważne" counts as no.
 */
using System;

namespace FENLEVIA.Common.Extensions
{
    public static class ResponseContentExtensions
    {
        public static bool IsConfirmation(this string content)
        {
            if (string.IsNullOrWhiteSpace(content)) return false;
            return content.Trim().ToLower().StartsWith("tak");
        }
        public static bool IsCancelation(this string content)
        {
            if (string.IsNullOrWhiteSpace(content)) return false;
            return content.Trim().ToLower().StartsWith("nie");
        }
    }
}
