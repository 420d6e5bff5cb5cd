using FENLEVIA.Encryption.Extensions;
using System;
using System.IO;
using System.Security.Cryptography;

namespace FENLEVIA.Encryption.Service.Symmetric
{
    /// <summary>
    /// AES with the provider defaults (CBC, PKCS7). The IV is not stored in the output, so the same
    /// IV must be supplied to decrypt.
    /// </summary>
    public class AesSymmetricEncryption : ISymmericEncryption
    {
        /// <summary>
        /// Key must be 16, 24 or 32 bytes and iv 16 bytes, or setting them throws
        /// CryptographicException. A null message returns null. An empty message still yields one
        /// 16-byte padded block.
        /// </summary>
        public byte[] EncryptBytes(string message, byte[] key, byte[] iv)
        {
            if (key == null)
                throw new ArgumentNullException(nameof(key));

            if (iv == null)
                throw new ArgumentNullException(nameof(iv));

            // Check arguments.
            if (message == null)
                return null;

            // Create an AesCryptoServiceProvider object
            // with the specified key and IV.
            using (var aesAlg = new AesCryptoServiceProvider())
            {
                aesAlg.Key = key;
                aesAlg.IV = iv;

                // Create an encryptor to perform the stream transform.
                ICryptoTransform encryptor = aesAlg.CreateEncryptor(aesAlg.Key, aesAlg.IV);

                // Create the streams used for encryption.
                using (var msEncrypt = new MemoryStream())
                {
                    // Disposing the writer and CryptoStream flushes the final padded block, so
                    // msEncrypt is read only after they close. Text is written as UTF-8 without a
                    // BOM.
                    using (var csEncrypt = new CryptoStream(msEncrypt, encryptor, CryptoStreamMode.Write))
                    using (var swEncrypt = new StreamWriter(csEncrypt))
                    {
                        // Write all data to the stream.
                        swEncrypt.Write(message);
                    }

                    // ToArray still works after CryptoStream has closed the MemoryStream.
                    return msEncrypt.ToArray();
                }
            }
        }

        /// <summary>
        /// Key and iv are Base64. A null message passes through both conversions and returns null.
        /// </summary>
        public string Encrypt(string message, string key, string iv)
        {
            return EncryptBytes(message, key.FromBase64String(), iv.FromBase64String())
                .ToBase64String();
        }

        /// <summary>
        /// Key, iv and padding mode must match those used to encrypt. A wrong key usually fails the
        /// padding check with CryptographicException.
        /// </summary>
        public string DecryptBytes(byte[] encryptedMessage, byte[] key, byte[] iv)
        {
            if (key == null)
                throw new ArgumentNullException(nameof(key));

            if (iv == null)
                throw new ArgumentNullException(nameof(iv));

            // Check arguments.
            if (encryptedMessage == null)
                return null;

            // Create an AesCryptoServiceProvider object
            // with the specified key and IV.
            using (var aesAlg = new AesCryptoServiceProvider())
            {
                aesAlg.Key = key;
                aesAlg.IV = iv;

                // Create a decrytor to perform the stream transform.
                ICryptoTransform decryptor = aesAlg.CreateDecryptor(aesAlg.Key, aesAlg.IV);

                // Create the streams used for decryption.
                using (var msDecrypt = new MemoryStream(encryptedMessage))
                using (var csDecrypt = new CryptoStream(msDecrypt, decryptor, CryptoStreamMode.Read))
                using (var srDecrypt = new StreamReader(csDecrypt))
                {
                    // Read the decrypted bytes from the decrypting stream
                    // and place them in a string.
                   return srDecrypt.ReadToEnd();
                }
            }
        }

        /// <summary>
        /// All three arguments are Base64. A null encryptedMessage returns null.
        /// </summary>
        public string Decrypt(string encryptedMessage, string key, string iv)
        {
            return DecryptBytes(encryptedMessage.FromBase64String(), key.FromBase64String(), iv.FromBase64String());
        }
    }
}
