/*
 * Null-tolerant Base64 conversions between byte arrays and strings: a null input yields null
 * instead of an exception, and validity is tested by attempting a decode.
 */
using System;

namespace FENLEVIA.Encryption.Extensions
{
    public static class Base64Extensions
    {
        public static string ToBase64String(this byte[] bytes)
        {
            return bytes != null ? Convert.ToBase64String(bytes) : null;
        }

        public static byte[] FromBase64String(this string text)
        {
            return text != null ?  Convert.FromBase64String(text) : null;
        }
        /// <summary>
        /// A null string decodes to null without throwing, so it counts as valid here.
        /// </summary>
        public static bool IsBase64String(this string text)
        {
            try
            {
                text.FromBase64String();
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }
    }
}
