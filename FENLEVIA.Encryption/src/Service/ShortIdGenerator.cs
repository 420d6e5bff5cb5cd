/*
 * Makes a short random id by Base64-encoding a new GUID's 16 bytes, dropping padding and '+'
 * characters, and cutting the result to the requested length.
 */
using FENLEVIA.Encryption.Extensions;
using System;

namespace FENLEVIA.Encryption.Service
{
    public class ShortIdGenerator
    {
        public string Generate(int length = 16)
        {
            if (length > 20)
                throw new InvalidOperationException("max supported key length is 20");

            // 16 bytes give 22 characters once the two '=' pads are removed, and each removed '+'
            // shortens that further.
            return Guid.NewGuid().ToByteArray().ToBase64String()
                .Replace(".", "")
                .Replace("=", "")
                .Replace("+", "")
                .Substring(0, length);
        }
    }
}
