using System.Security.Cryptography.Xml;
using System.Xml;

namespace FENLEVIA.Signature.XadesBes
{
    /// <summary>
    /// Names and the id lookup shared by the XAdES-BES creator and validator.
    /// </summary>
    internal static class XadesBes
    {
        public const string XadesNamespace = "http://uri.etsi.org/01903/v1.3.2#";
        public const string SignedPropertiesType = "http://uri.etsi.org/01903#SignedProperties";
        public const string RsaSha256 = "http://www.w3.org/2001/04/xmldsig-more#rsa-sha256";
        public const string Sha256 = "http://www.w3.org/2001/04/xmlenc#sha256";
    }

    /// <summary>
    /// Finds the signed properties by their Id also while they are still held by the signature's
    /// object and not yet in the document.
    /// </summary>
    internal class XadesSignedXml : SignedXml
    {
        public XadesSignedXml(XmlDocument document) : base(document) { }

        public override XmlElement GetIdElement(XmlDocument document, string idValue)
        {
            var element = base.GetIdElement(document, idValue);
            if (element != null)
                return element;

            foreach (DataObject dataObject in Signature.ObjectList)
            {
                foreach (XmlNode node in dataObject.Data)
                {
                    var found = node.SelectSingleNode("descendant-or-self::*[@Id='" + idValue + "']") as XmlElement;
                    if (found != null)
                        return found;
                }
            }
            return null;
        }
    }
}
