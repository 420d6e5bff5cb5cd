/*
 * Renders a KED envelope as HTML. The ZUSZLA element under the KEDU root is lifted out of the
 * envelope and its content is placed into a new wnio:Dokument/wnio:TrescDokumentu wrapper that
 * carries the original id_dokumentu attribute and explicit namespace declarations. The wrapped
 * document is then transformed with the embedded styl.xslt stylesheet.
 */
using System.Xml;
using FENLEVIA.Common.Reflection;

namespace FENLEVIA.Valsatra.Xslt
{
    public class ValsatraXmlToHtmlTransformer
    {
        public string TransformZla(string xml)
        {
            var wrapperedSource = CreateWrappedValsatraXmlDocument(xml);

            var transformContent = ResourceHelper.GetEmbededResource("FENLEVIA.Valsatra.Resources.styl.xslt");
            var transform = new XsltTransformer(transformContent);
            return transform.Transform(wrapperedSource);
        }

        private string CreateWrappedValsatraXmlDocument(string xml)
        {
            var doc = new XmlDocument();
            doc.LoadXml(xml);
            var loader = new XmlNamespaceManager(doc.NameTable);
            loader.AddNamespace("zla", "http://www.zus.pl/2015/KED_ZLA_1");

            // The zla prefix must be bound to the KED namespace, because XPath never matches
            // unprefixed names against elements in a default namespace.
            var node = doc?.SelectSingleNode("/zla:KEDU/zla:ZUSZLA", loader);
            var element = node as XmlElement;
            return WrapNode(element);
        }

        private string CreateUppXmlDocument(string xml)
        {
            var doc = new XmlDocument();
            doc.LoadXml(xml);
            var loader = new XmlNamespaceManager(doc.NameTable);
            loader.AddNamespace("zla", "http://www.zus.pl/2015/KED_ZLA_1");

            var node = doc?.SelectSingleNode("/zla:KEDU/zla:ZUSZLA", loader);
            var element = node as XmlElement;
            return WrapNode(element);
        }

        private string WrapNode(XmlElement data)
        {
            // GetAttribute returns an empty string when the attribute is absent, so the wrapper
            // then gets an empty id_dokumentu.
            var documentId = data?.GetAttribute("id_dokumentu");
            var document = new XmlDocument();
            document.AppendChild(document.CreateXmlDeclaration("1.0", "UTF-8", "no"));
            document.AppendChild(CreateWrappedRoot(document, data, documentId));
            return document.OuterXml;
        }

        private XmlElement CreateWrappedRoot(XmlDocument doc, XmlElement data, string documentId)
        {
            // The root lives in the ZUS_ZLA namespace with prefix wnio; the xmlns attributes
            // declare the default, ds, wnio and xsi namespaces on it.
            var owner = doc.CreateElement("wnio", "Dokument", "http://pue.zus.pl/rd/ZUS_ZLA/5/");            
            owner.SetAttribute("xmlns", "http://www.zus.pl/2015/KED_ZLA_1");
            owner.SetAttribute("xmlns:ds", "http://www.w3.org/2000/09/xmldsig#");
            owner.SetAttribute("xmlns:wnio", "http://pue.zus.pl/rd/ZUS_ZLA/5/");
            owner.SetAttribute("xmlns:xsi", "http://www.w3.org/2001/XMLSchema-instance");
            owner.SetAttribute("xsi:schemaLocation", "http://www.zus.pl/2015/KED_ZLA schemat.xsd ");
            var documentWrapper = doc.CreateElement("wnio", "TrescDokumentu", "http://pue.zus.pl/rd/ZUS_ZLA/5/");
            documentWrapper.SetAttribute("id_dokumentu", documentId);
            var importedNode = doc.ImportNode(data, true);

            // Only the inner XML is copied, so the ZUSZLA element itself is dropped and its
            // children sit directly under TrescDokumentu, with the id kept through the attribute
            // set above.
            documentWrapper.InnerXml = importedNode.InnerXml;
            owner.AppendChild(documentWrapper);
            return owner;
        }
    }
}
