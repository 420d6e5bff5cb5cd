/*
 * Encrypts a string as UTF-8 with RSA and returns Base64 ciphertext; Decrypt undoes those steps in
 * reverse order. Each call builds a new provider and imports the given parameters, which replace
 * the key the provider was created with.
 */
using FENLEVIA.Encryption.Extensions;
using System.Security.Cryptography;
using System.Text;

namespace FENLEVIA.Encryption.Service.Asymmetric
{
    public class RsaAsymmetricEncryption : IAsymmetricEncryption
    {
        public string Encrypt(string message, RSAParameters publicKeyInfo)
        {
            using (var rsa = new RSACryptoServiceProvider(Constants.KeyLength))
            {
                rsa.ImportParameters(publicKeyInfo);
                var serialized = Encoding.UTF8.GetBytes(message);
                // true selects OAEP padding; Decrypt passes the same flag, and the two must match
                // for decryption to succeed.
                var encrypted = rsa.Encrypt(serialized, true);
                return encrypted.ToBase64String();
            }
        }
        public string Decrypt(string message, RSAParameters privateKeyInfo)
        {
            using (var rsa = new RSACryptoServiceProvider(Constants.KeyLength))
            {
                rsa.ImportParameters(privateKeyInfo);
                var base64bytes = message.FromBase64String();
                var decriptedBytes = rsa.Decrypt(base64bytes, true);
                return Encoding.UTF8.GetString(decriptedBytes);
            }
        }
    }
}
