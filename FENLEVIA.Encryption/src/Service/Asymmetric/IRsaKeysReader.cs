/*
 * Contract for loading RSA keys from XML key strings or files, as public-only parameters or as a
 * full pair.
 */
using System.Security.Cryptography;
using FENLEVIA.Encryption.Model;

namespace FENLEVIA.Encryption.Service.Asymmetric
{
    public interface IRsaKeysReader
    {
        RSAParameters FromPublicKeyXmlString(string xmlString);
        RsaKeysPair FromXmlString(string xmlString);
        RsaKeysPair FromXmlFile(string xmlPath);
    }
}
