/*
 * Signs data with an RSA private key and verifies it with the public key, using the hash algorithm
 * from Constants.HashAlgorithProvider. The generic overloads turn any object into UTF-8 JSON
 * through Serializer, pass the signature around as Base64, and call the byte overloads. Signer and
 * verifier must produce identical JSON for the same object, or validation fails.
 */
using FENLEVIA.Encryption.Extensions;
using System.Security.Cryptography;

namespace FENLEVIA.Encryption.Service.Asymmetric
{
    public class RsaSignatureHandler : ISignatureHandler
    {
        public byte[] Sign(byte[] data, RSAParameters privateKeyInfo)
        {
            using (var rsa = new RSACryptoServiceProvider(Constants.KeyLength))
            {
                rsa.ImportParameters(privateKeyInfo);
                return rsa.SignData(data, Constants.HashAlgorithProvider());
            }
        }

        /// <summary>
        /// Flow: object to JSON bytes, to signature bytes, to a Base64 string; the generic
        /// ValidateSignature repeats the first step and decodes the last.
        /// </summary>
        public string Sign<TContainer>(TContainer data, RSAParameters privateKeyInfo)
        {
            var serializer = new Serializer();
            var buffer = serializer.Serialize(data);
            var signature = Sign(buffer, privateKeyInfo);
            return signature.ToBase64String();
        }

        public bool ValidateSignature(byte[] data, byte[] signature, RSAParameters publicKeyInfo)
        {
            using (var rsa = new RSACryptoServiceProvider(Constants.KeyLength))
            {
                rsa.ImportParameters(publicKeyInfo);
                // A signature that does not match returns false.
                return rsa.VerifyData(data, Constants.HashAlgorithProvider(), signature);
            }
        }

        public bool ValidateSignature<TContainer>(TContainer data, string signature, RSAParameters publicKeyInfo)
        {
            var serializer = new Serializer();
            var buffer = serializer.Serialize(data);
            var sigBuff = signature.FromBase64String();

            return ValidateSignature(buffer, sigBuff, publicKeyInfo);
        }
    }
}
