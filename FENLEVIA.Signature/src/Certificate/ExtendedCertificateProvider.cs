using System.IO;
using System.Security.Cryptography.X509Certificates;

namespace FENLEVIA.Signature.Certificate
{
    /// <summary>
    /// Reads certificates with their private keys so that the keys can sign with RSA-SHA256.
    /// </summary>
    public class ExtendedCertificateProvider
    {
        /// <summary>
        /// Imports a password-protected PKCS#12 file with an exportable private key, so that the signer
        /// can move a key held by a provider without SHA-256 to one that has it. A wrong password throws a
        /// CryptographicException.
        /// </summary>
        public X509Certificate2 Import256CertificateFromFile(string path, string password)
        {
            return new X509Certificate2(File.ReadAllBytes(path), password, X509KeyStorageFlags.Exportable);
        }
    }
}
