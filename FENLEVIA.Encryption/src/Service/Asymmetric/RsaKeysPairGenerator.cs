/*
 * Creates new RSA keys of Constants.KeyLength bits, either as an in-memory RsaKeysPair or as two
 * XML key files. Each call uses a new provider, so every call yields a new, unrelated key pair.
 */
using FENLEVIA.Encryption.Model;
using System.Collections.Generic;
using System.IO;
using System.Security.Cryptography;

namespace FENLEVIA.Encryption.Service.Asymmetric
{
    public class RsaKeysPairGenerator : IAsymmetricKeysPairGenerator
    {
        public RsaKeysPair Generate()
        {
            using (var rsa = new RSACryptoServiceProvider(Constants.KeyLength))
            {
                return new RsaKeysPair(
                    rsa.ExportParameters(false),
                    rsa.ExportParameters(true));
            }
        }

        public void GenerateToFiles(string filePath)
        {
            // Both strings come from one provider, so the .pub and .prv files hold halves of the
            // same pair.
            var xmlStrings = GenerateToXmlStrings();

            // Example: filePath "keys/app" writes "keys/app.pub" with the public XML and
            // "keys/app.prv" with the full private XML.
            File.WriteAllText(filePath + ".pub", xmlStrings[0]);
            File.WriteAllText(filePath + ".prv", xmlStrings[1]);
        }

        private string[] GenerateToXmlStrings()
        {
            var output = new List<string>();

            using (var rsa = new RSACryptoServiceProvider(Constants.KeyLength))
            {
                // Index 0 holds the public-only XML and index 1 the private XML; GenerateToFiles
                // relies on this order.
                output.Add(rsa.ToXmlString(false));
                output.Add(rsa.ToXmlString(true));
            }

            return output.ToArray();
        }
    }
}
