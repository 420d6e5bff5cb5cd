using FENLEVIA.Encryption.Extensions;
using System.Security.Cryptography;

namespace FENLEVIA.Encryption.Service.Symmetric
{
    public class SymmetricKeysGenerator : ISymmetricKeysGenerator
    {
        public byte[] GenerateKeyBytes()
        {
            using (var rijndael = new AesCryptoServiceProvider())
            {
                rijndael.GenerateKey();
                return rijndael.Key;
            }
        }

        public string GenerateKey()
        {
            return GenerateKeyBytes().ToBase64String();
        }

        public byte[] GenerateIvBytes()
        {
            using (var rijndael = new AesCryptoServiceProvider())
            {
                rijndael.GenerateIV();
                return rijndael.IV;
            }
        }

        public string GenerateIv()
        {
            return GenerateIvBytes().ToBase64String();
        }
    }
}
