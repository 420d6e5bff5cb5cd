/*
 * Loads the signed XML, takes its first XML-DSig Signature element and checks it in stages: a
 * certificate from KeyInfo, a signed-properties reference into the same document, a certificate
 * digest there that matches that certificate, and only then the signature value itself. Any
 * CryptographicException raised while checking becomes false; errors from parsing the XML are not
 * caught.
 */
using System.Linq;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.Security.Cryptography.Xml;
using System.Xml;

namespace FENLEVIA.Signature.XadesBes
{
    /// <summary>
    /// Verifies the enveloped XAdES-BES signature of an XML document: the signature value over the
    /// document and the signed properties, and that the signed properties name the certificate that signed.
    /// </summary>
    public class XadesBesXmlCertificateSignatureValidator
    {
        /// <param name="xml">The signed document.</param>
        /// <param name="verifyCertificate">Whether the signing certificate's chain must be valid too.</param>
        public bool VerifyXml(string xml, bool verifyCertificate)
        {
            // Whitespace is kept because the digests cover the document's exact text, and dropping
            // it would make verification fail.
            var document = new XmlDocument { PreserveWhitespace = true };
            document.LoadXml(xml);

            // Only the first Signature element is checked; a document without one is rejected.
            var signature = document.GetElementsByTagName("Signature", SignedXml.XmlDsigNamespaceUrl).OfType<XmlElement>().FirstOrDefault();
            if (signature == null)
                return false;

            try
            {
                return Verify(document, signature, verifyCertificate);
            }
            catch (CryptographicException)
            {
                // Malformed signature content throws CryptographicException from the library,
                // which counts here as a failed check.
                return false;
            }
        }

        private static bool Verify(XmlDocument document, XmlElement signature, bool verifyCertificate)
        {
            var signedXml = new XadesSignedXml(document);
            signedXml.LoadXml(signature);

            // The first X509 certificate in KeyInfo is used for both the digest comparison and the
            // signature check.
            var certificate = signedXml.KeyInfo.OfType<KeyInfoX509Data>()
                .SelectMany(d => d.Certificates.OfType<X509Certificate2>()).FirstOrDefault();
            if (certificate == null)
                return false;

            var propertiesReference = signedXml.SignedInfo.References.OfType<Reference>()
                .FirstOrDefault(r => r.Type == XadesBes.SignedPropertiesType);
            // The reference must be a same-document fragment such as "#props"; any other URI
            // fails.
            if (propertiesReference == null || !propertiesReference.Uri.StartsWith("#"))
                return false;

            var namespaces = new XmlNamespaceManager(document.NameTable);
            namespaces.AddNamespace("xades", XadesBes.XadesNamespace);
            namespaces.AddNamespace("ds", SignedXml.XmlDsigNamespaceUrl);
            // Removing the "#" leaves the Id, "props" in that example, which GetIdElement looks up
            // in the document.
            var properties = signedXml.GetIdElement(document, propertiesReference.Uri.Substring(1));
            var certDigest = properties?.SelectSingleNode("xades:SignedSignatureProperties/xades:SigningCertificate/xades:Cert/xades:CertDigest/ds:DigestValue", namespaces);
            // The trimmed digest text must equal the creator's string for the same certificate
            // exactly.
            if (certDigest == null || certDigest.InnerText.Trim() != XadesBesXmlCertificateSignatureCreator.CertificateDigest(certificate))
                return false;

            // The second argument means "signature only", so when verifyCertificate is false the
            // chain is not validated.
            return signedXml.CheckSignature(certificate, !verifyCertificate);
        }
    }
}
