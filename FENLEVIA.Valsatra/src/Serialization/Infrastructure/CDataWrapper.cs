/*
 * Wraps a string in an XML CDATA section and returns either the node or its markup text.
 */
using System.Xml;

namespace FENLEVIA.Valsatra.Serialization.Infrastructure
{
    public class CDataWrapper
    {
        public string ToCDataXmlString(string input)
        {
            return ToCData(input).OuterXml;
        }

        public XmlCDataSection ToCData(string input)
        {
            // The document only serves to create the node; the node is never added to it.
            var doc = new XmlDocument { PreserveWhitespace = true };
            return doc.CreateCDataSection(input);
        }
    }
}
