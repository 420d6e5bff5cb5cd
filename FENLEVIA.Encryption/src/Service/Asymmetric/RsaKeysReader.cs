/*
 * Loads RSA keys from the XML key format that RsaKeysPairGenerator writes and returns them as
 * RSAParameters. FromXmlFile reads the whole file and passes the text to FromXmlString.
 */
using FENLEVIA.Encryption.Model;
using System.IO;
using System.Security.Cryptography;

namespace FENLEVIA.Encryption.Service.Asymmetric
{
    public class RsaKeysReader : IRsaKeysReader
    {
        public RSAParameters FromPublicKeyXmlString(string xmlString)
        {
            using (var rsa = new RSACryptoServiceProvider(Constants.KeyLength))
            {
                rsa.FromXmlString(xmlString);
                // false exports only the modulus and exponent, so a private-key XML string also
                // works here.
                return rsa.ExportParameters(false);
            }
        }

        public RsaKeysPair FromXmlString(string xmlString)
        {
            using (var rsa = new RSACryptoServiceProvider(Constants.KeyLength))
            {
                // Exporting the private parameters below needs the private elements in this XML,
                // so a public-only .pub file fails at that export.
                rsa.FromXmlString(xmlString);

                return new RsaKeysPair(
                    rsa.ExportParameters(false),
                    rsa.ExportParameters(true));
            }
        }

        public RsaKeysPair FromXmlFile(string xmlPath)
        {
            var file = File.ReadAllText(xmlPath);
            return FromXmlString(file);
        }
    }
}
