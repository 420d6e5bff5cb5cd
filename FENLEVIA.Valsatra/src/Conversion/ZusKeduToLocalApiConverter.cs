/*
 * Wraps an API document's KEDU content in a ZusKedu under the document's reference number and
 * detects the document type from the XML. The type is chosen from the root's first child element
 * that is not in the excluded list. That element's upper-cased name is looked up in a fixed table.
 */
using FENLEVIA.Valsatra.GeneratedProxies._2019_09_20;
using FENLEVIA.Valsatra.Model.Common;
using FENLEVIA.Valsatra.Model.Documents;
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using FENLEVIA.Valsatra.Model.Enums;

namespace FENLEVIA.Valsatra.Conversion
{
    public class ZusKeduToLocalApiConverter
    {
        readonly Dictionary<string, DocumentType> _nodeNamesMappings = new Dictionary<string, DocumentType>()
        {
            { "ZUSZLA", DocumentType.Zla },
            { "ZUSAZLA", DocumentType.AZla },
            { "ZUSUZLA", DocumentType.UZla }
        };

        readonly string[] _excludedNodes = new string[] { "naglowek.KEDU", "ds:Signature", "Signature" };

        public ZusKedu Convert(docTypeRef_Dokument kedu)
        {
            if (kedu == null)
            {
                return null;
            }

            string xml = kedu.KEDU?.KeduContent;
            var type = Recognize(xml);

            return new ZusKedu(xml, type, kedu.NrRef);
        }

        /// <summary>
        /// A root with no remaining child element gives NotFound, and a name missing from the table
        /// gives Unknown.
        /// </summary>
        DocumentType Recognize(string xml)
        {
            var doc = new XmlDocument()
            {
                PreserveWhitespace = false,
            };
            doc.LoadXml(xml);

            var root = doc.DocumentElement;
            // Exclusion compares the full element name exactly, including any prefix and its case,
            // whereas the table lookup upper-cases the name first, so "zuszla" maps to
            // DocumentType.Zla.
            var rootNode = root.ChildNodes
                .OfType<XmlElement>()
                .Where(e => !_excludedNodes.Contains(e.Name))
                .FirstOrDefault();

            if (rootNode == null)
            {
                return DocumentType.NotFound;
            }

            string nodeName = rootNode.Name.ToUpper();

            if (!_nodeNamesMappings.ContainsKey(nodeName))
            {
                return DocumentType.Unknown;
            }

            return _nodeNamesMappings[nodeName];
        }
    }
}
