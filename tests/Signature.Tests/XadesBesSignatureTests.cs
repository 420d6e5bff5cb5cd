/*
 * Each test instance writes a generated PFX to a temp file and deletes it on Dispose. The
 * certificate provider imports it, and the signed XML must verify until one character of the
 * signed text changes. A wrong password must fail the import.
 */
using System;
using System.IO;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.Xml;
using FENLEVIA.Signature.Certificate;
using FENLEVIA.Signature.XadesBes;
using Xunit;

namespace Signature.Tests
{
    public class XadesBesSignatureTests : IDisposable
    {
        private readonly string _pfxPath = Path.GetTempFileName();

        public XadesBesSignatureTests()
        {
            File.WriteAllBytes(_pfxPath, TestCertificate.CreatePfx("CN=Test Physician", "secret"));
        }

        public void Dispose() => File.Delete(_pfxPath);

        [Fact]
        public void SignedDocumentVerifiesAndAnyChangeIsRefused()
        {
            var certificate = new ExtendedCertificateProvider().Import256CertificateFromFile(_pfxPath, "secret");
            // PreserveWhitespace keeps the exact text that gets digested, so loading the signed
            // output again reproduces the same bytes.
            var document = new XmlDocument { PreserveWhitespace = true };
            document.LoadXml("<oswiadczenie><tresc>Zaloguj 2026-12-14</tresc></oswiadczenie>");

            // The signed output must carry SignedProperties, the element that marks a XAdES-BES
            // signature rather than a plain XML signature.
            var signed = new XadesBesXmlCertificateSignatureCreator().Sign(document, certificate).OuterXml;
            var validator = new XadesBesXmlCertificateSignatureValidator();

            Assert.Contains("SignedProperties", signed);
            Assert.True(validator.VerifyXml(signed, false));
            // Changing only the day inside the signed content changes its digest, so verification
            // must fail.
            Assert.False(validator.VerifyXml(signed.Replace("2026-12-14", "2026-12-15"), false));
        }

        [Fact]
        public void WrongPasswordIsRefused()
        {
            Assert.ThrowsAny<CryptographicException>(() => new ExtendedCertificateProvider().Import256CertificateFromFile(_pfxPath, "wrong"));
        }
    }
}
