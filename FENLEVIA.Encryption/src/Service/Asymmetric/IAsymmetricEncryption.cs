/*
 * Contract for encrypting a string with an RSA public key and decrypting it with the matching
 * private key.
 */
using System.Security.Cryptography;

namespace FENLEVIA.Encryption.Service.Asymmetric
{
    public interface IAsymmetricEncryption
    {
        string Encrypt(string message, RSAParameters publicKeyInfo);
        string Decrypt(string message, RSAParameters privateKeyInfo);
    }
}
