/*
 * Label content with mixed markup. XmlText gathers the plain text, while unknown attributes and
 * child elements are kept as raw XML nodes.
 */
using System.Xml;
using System.Xml.Serialization;

namespace FENLEVIA.Common.Classifications.ClaML
{
    public class ClaMLTextElement
    {
        [XmlAnyAttribute]
        public XmlAttribute[] Attributes { get; set; }
        [XmlAnyElement]
        public XmlElement[] Elements { get; set; }
        [XmlText]
        public string Text { get; set; }
    }
}
