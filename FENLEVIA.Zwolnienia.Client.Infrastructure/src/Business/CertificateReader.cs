/*
 * Loads an X509Certificate2 from the file at path with the given key by delegating to
 * ExtendedCertificateProvider's Import256CertificateFromFile.
 */
using System.Security.Cryptography.X509Certificates;
using FENLEVIA.Signature.Certificate;

namespace FENLEVIA.Zwolnienia.Client.Infrastructure.Business
{
    public class CertificateReader : ICertificateReader
    {
        public X509Certificate2 Read(string path, string key)
        {
            return new ExtendedCertificateProvider().Import256CertificateFromFile(path, key);
        }
    }
}
