/*
 * Wraps an XML text in a CDATA section and keeps the resulting markup as a string; the XmlDocument
 * overload wraps that document's OuterXml.
 */
using System.Xml;

namespace FENLEVIA.Valsatra.Model.Common
{
    public class CDataWrappedXml
    {
        public string Content { get; private set; }

        public CDataWrappedXml(XmlDocument document) : this(document.OuterXml)
        {
            
        }
        public CDataWrappedXml(string outerXml)
        {
            var toWrap = new XmlDocument() { PreserveWhitespace = true };
            var cdata = toWrap.CreateCDataSection(outerXml);
            this.Content = cdata.OuterXml;
        }
    }
}
