/*
 * One node of an MM code tree: code and name from attributes, plus nested Code elements as
 * children, which FlattenDocument reduces to leaves.
 */
using System.Collections.Generic;
using System.Xml.Serialization;

namespace FENLEVIA.Common.Classifications.MMCodes
{
    public class MMCode
    {
        [XmlAttribute("Code")]
        public string Code { get; set; }
        [XmlAttribute("Name")]
        public string Name { get; set; }

        [XmlElement("Code")]
        public List<MMCode> Codes { get; set; }
    }
}
