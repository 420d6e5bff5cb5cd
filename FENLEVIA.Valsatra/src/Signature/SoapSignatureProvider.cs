/*
 * Signs XML text with a XAdES-BES signature using one X509 certificate. The certificate comes from
 * the caller, from a password-protected file, or from the first currently valid certificate in the
 * local machine store.
 */
using System;
using System.Security.Cryptography.X509Certificates;
using System.Xml;
using FENLEVIA.Valsatra.Interfaces;
using FENLEVIA.Signature.Certificate;
using FENLEVIA.Signature.XadesBes;

namespace FENLEVIA.Valsatra.Signature
{
    public class SoapSignatureProvider : ISignatureProvider, IDisposable
    {
        private X509Certificate2 _certificate;

        public SoapSignatureProvider()
        {
            _certificate = AskForCertificate();
        }

        public SoapSignatureProvider(string certificatePath, string certificatePass)
        {
            var certProvider = new ExtendedCertificateProvider();
            _certificate = certProvider.Import256CertificateFromFile(certificatePath, certificatePass);
        }

        public SoapSignatureProvider(X509Certificate2 certificate)
        {
            _certificate = certificate;
        }

        private X509Certificate2 AskForCertificate()
        {
            var store = new X509Store(StoreName.My, StoreLocation.LocalMachine);
            store.Open(OpenFlags.ReadOnly);
            // Find with validOnly set to true keeps only certificates valid now that also pass
            // chain validation; an empty result throws when index 0 is read.
            return store.Certificates.Find(X509FindType.FindByTimeValid, DateTime.Now, true)[0];
        }

        public string Sign(string xmlToSign)
        {
            var creator = new XadesBesXmlCertificateSignatureCreator();
            // Keeping whitespace stops the document from being reformatted before signing, which
            // would alter the signed content.
            var doc = new XmlDocument { PreserveWhitespace = true };
            doc.LoadXml(xmlToSign);

            return creator.Sign(doc, _certificate).OuterXml;
        }

        /// <summary>
        /// Only drops the reference to the certificate; any later Sign call passes null to the
        /// signature creator.
        /// </summary>
        public void Dispose()
        {
            _certificate = null;
        }        
    }
}
