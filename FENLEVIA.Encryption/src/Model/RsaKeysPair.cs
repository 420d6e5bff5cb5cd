/*
 * Serializable holder for an RSA key pair as two RSAParameters values; the parameterless
 * constructor leaves both at their default, with every field null, until they are set.
 */
using System;
using System.Security.Cryptography;

namespace FENLEVIA.Encryption.Model
{
    [Serializable]
    public class RsaKeysPair
    {
        public RSAParameters PublicKey { get; set; }

        public RSAParameters PrivateKey { get; set; }

        public RsaKeysPair()
        {
        }

        public RsaKeysPair(RSAParameters publicKey, RSAParameters privateKey)
        {
            PublicKey = publicKey;
            PrivateKey = privateKey;
        }
    }
}
