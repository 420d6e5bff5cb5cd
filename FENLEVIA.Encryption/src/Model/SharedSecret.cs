/*
 * Splits a key of at least 16 characters into two parts tagged with a shared random 8-character
 * id, and rebuilds the key from those parts. The first constructor generates the id and cuts the
 * key after 12 characters: the external part is "id." plus the first 12 characters, and the
 * internal part is "id." plus the rest. The second constructor checks that both parts carry the
 * same id, strips the id and dot from each, and joins external then internal to restore the key.
 */
using FENLEVIA.Encryption.Service;
using System;
using System.Security.Cryptography;

namespace FENLEVIA.Encryption.Model
{
    public class SharedSecret
    {
        private const int _idLength = 8;
        private readonly int _externalSecretLength = 12;

        public string SecretId { get; }
        public string InternalSecretPart { get; }
        public string ExternalSecretPart { get; }
        public string CompleteKey { get; }

        public SharedSecret(string key)
        {
            if (string.IsNullOrEmpty(key))
                throw new ArgumentNullException(nameof(key));

            // key is already non-null here, so the ?. never short-circuits; 16 characters leave at
            // least 4 for the internal part.
            if (key?.Length < 16)
                throw new ArgumentOutOfRangeException("key have to be longer or equal 16 chars");

            SecretId = new ShortIdGenerator().Generate(_idLength);
            // Example: a 20-character key with id ABCDEFGH gives external "ABCDEFGH." plus key
            // characters 0–11 and internal "ABCDEFGH." plus characters 12–19.
            ExternalSecretPart = $"{SecretId}.{key.Substring(0, _externalSecretLength)}";
            InternalSecretPart = $"{SecretId}.{key.Substring(_externalSecretLength)}";

            CompleteKey = key;
        }

        public SharedSecret(string internalSecretPart, string externalSecretPart)
        {
            if (string.IsNullOrEmpty(internalSecretPart))
                throw new ArgumentNullException(nameof(internalSecretPart));

            if (string.IsNullOrEmpty(externalSecretPart))
                throw new ArgumentNullException(nameof(externalSecretPart));

            var externalSecretId = GetSecretId(externalSecretPart);
            var secretId = GetSecretId(internalSecretPart);

            if (externalSecretId != secretId)
                throw new CryptographicException("different secret ids");

            SecretId = externalSecretId;

            ExternalSecretPart = externalSecretPart;
            InternalSecretPart = internalSecretPart;

            // Skipping _idLength + 1 characters drops the id and its dot; the external part goes
            // first because it holds the start of the key.
            CompleteKey = $"{externalSecretPart.Substring(_idLength + 1)}{internalSecretPart.Substring(_idLength + 1)}";
        }

        public static string GetSecretId(string secretPart)
        {
            // Takes the first 8 characters and throws ArgumentOutOfRangeException if the part is
            // shorter.
            return secretPart.Substring(0, _idLength);
        }
    }
}
