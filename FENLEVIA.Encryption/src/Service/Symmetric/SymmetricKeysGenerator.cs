/*
 * Produces random AES keys and IVs, each as bytes or as Base64 text for AesSymmetricEncryption's
 * string methods. Every call uses a new provider, so a key and an IV come from separate providers
 * and are unrelated.
 */
using FENLEVIA.Encryption.Extensions;
using System.Security.Cryptography;

namespace FENLEVIA.Encryption.Service.Symmetric
{
    public class SymmetricKeysGenerator : ISymmetricKeysGenerator
    {
        public byte[] GenerateKeyBytes()
        {
            using (var aes = new AesCryptoServiceProvider())
            {
                // The key takes the provider's default size of 256 bits, and the IV below is one
                // 16-byte block.
                aes.GenerateKey();
                return aes.Key;
            }
        }

        public string GenerateKey()
        {
            return GenerateKeyBytes().ToBase64String();
        }

        public byte[] GenerateIvBytes()
        {
            using (var aes = new AesCryptoServiceProvider())
            {
                aes.GenerateIV();
                return aes.IV;
            }
        }

        public string GenerateIv()
        {
            return GenerateIvBytes().ToBase64String();
        }
    }
}
