// TEMPORARY stand-in for FENLEVIA.Signature (branch `signature`), only so 013 compiles until it is on main.
// Not committed in the final state: 013 then references ../FENLEVIA.Signature/FENLEVIA.Signature.csproj.
using System.Security.Cryptography.X509Certificates;
using System.Xml;

namespace FENLEVIA.Signature.XadesBes
{
    public class XadesBesXmlCertificateSignatureCreator
    {
        public XmlDocument Sign(XmlDocument document, X509Certificate2 certificate) => document;
    }

    public class XadesBesXmlCertificateSignatureValidator
    {
        public bool VerifyXml(string xml, bool verifyCertificate) => true;
    }
}

namespace FENLEVIA.Signature.Certificate
{
    public class ExtendedCertificateProvider
    {
        public X509Certificate2 Import256CertificateFromFile(string path, string password) => new X509Certificate2(path, password);
    }
}
