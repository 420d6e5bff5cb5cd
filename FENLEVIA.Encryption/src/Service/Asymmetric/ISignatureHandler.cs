/*
 * Contract for signing bytes with an RSA private key and verifying the signature with the matching
 * public key.
 */
using System.Security.Cryptography;

namespace FENLEVIA.Encryption.Service.Asymmetric
{
    public interface ISignatureHandler
    {
        byte[] Sign(byte[] data, RSAParameters privateKeyInfo);
        bool ValidateSignature(byte[] data, byte[] signature, RSAParameters publicKeyInfo);
    }
}
