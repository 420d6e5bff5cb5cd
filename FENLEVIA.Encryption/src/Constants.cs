/*
 * Holds shared encryption settings: a key length and a factory for SHA-256 hash objects.
 */
using System;
using System.Security.Cryptography;

namespace FENLEVIA.Encryption
{
    internal static class Constants
    {
        internal const int KeyLength = 2048;

        /// <summary>
        /// Each call builds a new hasher, so every caller owns and disposes its own instance.
        /// </summary>
        internal static Func<HashAlgorithm> HashAlgorithProvider { get; } =
            () => new SHA256CryptoServiceProvider();
    }
}
