/*
 * String extension shortcuts that create a fresh AES or RSA service on every call and forward to
 * it, so callers need not hold a service instance. The symmetric key and IV are Base64 strings,
 * because AesSymmetricEncryption's string overloads decode them before use; the asymmetric calls
 * take RSAParameters directly.
 */
using FENLEVIA.Encryption.Service.Asymmetric;
using FENLEVIA.Encryption.Service.Symmetric;
using System.Security.Cryptography;

namespace FENLEVIA.Encryption.Extensions
{
    public static class EncryptionExtensions
    {
        public static string EncryptSymmetrically(this string input, string symmetricKey, string iv)
        {
            var symmetric = new AesSymmetricEncryption();
            return symmetric.Encrypt(input, symmetricKey, iv);
        }

        public static string DecryptSymmetrically(this string secret, string symmetricKey, string iv)
        {
            var symmetric = new AesSymmetricEncryption();
            return symmetric.Decrypt(secret, symmetricKey, iv);
        }

        /// <summary>
        /// The RSA path encrypts the UTF-8 bytes in one block with OAEP padding, so the input must
        /// fit within a single block for the imported key.
        /// </summary>
        public static string EncryptAsymmetrically(this string input, RSAParameters publicKey)
        {
            var symmetric = new RsaAsymmetricEncryption();
            return symmetric.Encrypt(input, publicKey);
        }

        public static string DecryptAsymmetrically(this string secret, RSAParameters privateKey)
        {
            var symmetric = new RsaAsymmetricEncryption();
            return symmetric.Decrypt(secret, privateKey);
        }
    }
}
