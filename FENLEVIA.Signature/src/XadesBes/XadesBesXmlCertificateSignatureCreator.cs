/*
 * Sign builds the whole signature in one pass. A fresh id ties together the Signature element, its
 * qualifying properties and the reference to the signed properties. The signed properties are
 * created in the caller's document but exist only inside a DataObject while the signature is
 * computed, and XadesSignedXml finds them there by Id so their digest can be taken. After
 * ComputeSignature the signature is imported and appended under the root element, so the caller's
 * document itself is changed and returned.
 */
using System;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.Security.Cryptography.Xml;
using System.Xml;

namespace FENLEVIA.Signature.XadesBes
{
    /// <summary>
    /// Signs a whole XML document with an enveloped XAdES-BES signature (RSA-SHA256): one reference to
    /// the document, one to the signed properties (signing time and signing certificate).
    /// </summary>
    public class XadesBesXmlCertificateSignatureCreator
    {
        public XmlDocument Sign(XmlDocument document, X509Certificate2 certificate)
        {
            // The "N" format gives 32 hex digits without hyphens, so both ids are plain tokens: a
            // prefix followed by those digits.
            var id = Guid.NewGuid().ToString("N");
            var signatureId = "Signature-" + id;
            var propertiesId = "SignedProperties-" + id;

            var signedXml = new XadesSignedXml(document) { SigningKey = Sha256Key(certificate) };
            signedXml.Signature.Id = signatureId;
            signedXml.SignedInfo.SignatureMethod = XadesBes.RsaSha256;
            signedXml.SignedInfo.CanonicalizationMethod = SignedXml.XmlDsigExcC14NTransformUrl;

            // An empty URI refers to the whole document. The enveloped transform leaves the
            // signature element out of the digest, so appending it afterwards keeps the digest
            // valid.
            var documentReference = new Reference(string.Empty) { DigestMethod = XadesBes.Sha256 };
            documentReference.AddTransform(new XmlDsigEnvelopedSignatureTransform());
            documentReference.AddTransform(new XmlDsigExcC14NTransform());
            signedXml.AddReference(documentReference);

            var propertiesReference = new Reference("#" + propertiesId) { DigestMethod = XadesBes.Sha256, Type = XadesBes.SignedPropertiesType };
            propertiesReference.AddTransform(new XmlDsigExcC14NTransform());
            signedXml.AddReference(propertiesReference);

            var keyInfo = new KeyInfo();
            keyInfo.AddClause(new KeyInfoX509Data(certificate));
            signedXml.KeyInfo = keyInfo;

            var dataObject = new DataObject();
            // SelectNodes(".") on the element returns a node list that holds only that element,
            // which is the form DataObject.Data takes.
            dataObject.Data = CreateQualifyingProperties(document, certificate, signatureId, propertiesId).SelectNodes(".");
            signedXml.AddObject(dataObject);

            signedXml.ComputeSignature();
            // ImportNode copies the signature element into this document so that it can be
            // appended; the document must already have a root element.
            document.DocumentElement.AppendChild(document.ImportNode(signedXml.GetXml(), true));
            return document;
        }

        private const int PROV_RSA_AES = 24;

        /// <summary>
        /// The certificate's private key, copied to the RSA AES provider where its own provider can't hash
        /// with SHA-256 (the key must be exportable).
        /// </summary>
        private static RSA Sha256Key(X509Certificate2 certificate)
        {
            var key = certificate.GetRSAPrivateKey();
            var csp = key as RSACryptoServiceProvider;
            // Keys not held by a CryptoAPI provider, and CryptoAPI keys already in the RSA AES
            // provider type, are used as they are.
            if (csp == null || csp.CspKeyContainerInfo.ProviderType == PROV_RSA_AES)
                return key;

            // PersistKeyInCsp set to false keeps the copied key from staying in the provider's key
            // container after this object is gone.
            var sha256Key = new RSACryptoServiceProvider(new CspParameters(PROV_RSA_AES)) { PersistKeyInCsp = false };
            sha256Key.ImportParameters(csp.ExportParameters(true));
            return sha256Key;
        }

        private static XmlElement CreateQualifyingProperties(XmlDocument document, X509Certificate2 certificate, string signatureId, string propertiesId)
        {
            XmlElement Xades(string name) => document.CreateElement("xades", name, XadesBes.XadesNamespace);
            XmlElement Ds(string name, string text)
            {
                var element = document.CreateElement("ds", name, SignedXml.XmlDsigNamespaceUrl);
                element.InnerText = text;
                return element;
            }

            var qualifying = Xades("QualifyingProperties");
            qualifying.SetAttribute("Target", "#" + signatureId);
            var properties = Xades("SignedProperties");
            properties.SetAttribute("Id", propertiesId);
            var signatureProperties = Xades("SignedSignatureProperties");
            var signingTime = Xades("SigningTime");
            // Local time with its UTC offset, taken when the properties are built just before
            // signing.
            signingTime.InnerText = XmlConvert.ToString(DateTime.Now, XmlDateTimeSerializationMode.Local);

            var digestMethod = Ds("DigestMethod", null);
            digestMethod.SetAttribute("Algorithm", XadesBes.Sha256);
            var certDigest = Xades("CertDigest");
            certDigest.AppendChild(digestMethod);
            certDigest.AppendChild(Ds("DigestValue", CertificateDigest(certificate)));
            var issuerSerial = Xades("IssuerSerial");
            issuerSerial.AppendChild(Ds("X509IssuerName", certificate.Issuer));
            issuerSerial.AppendChild(Ds("X509SerialNumber", certificate.SerialNumber));
            var cert = Xades("Cert");
            cert.AppendChild(certDigest);
            cert.AppendChild(issuerSerial);
            var signingCertificate = Xades("SigningCertificate");
            signingCertificate.AppendChild(cert);

            signatureProperties.AppendChild(signingTime);
            signatureProperties.AppendChild(signingCertificate);
            properties.AppendChild(signatureProperties);
            qualifying.AppendChild(properties);
            return qualifying;
        }

        /// <summary>
        /// Base64 of the SHA-256 hash of the certificate's DER bytes; it is internal so that other
        /// classes in the assembly can compute the same digest.
        /// </summary>
        internal static string CertificateDigest(X509Certificate2 certificate)
        {
            using (var sha = SHA256.Create())
                return Convert.ToBase64String(sha.ComputeHash(certificate.RawData));
        }
    }
}
