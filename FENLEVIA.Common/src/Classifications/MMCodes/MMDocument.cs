/*
 * XmlSerializer root for a Codes file: name, description and BasedOn attributes, plus the
 * top-level Code elements, each of which may nest further codes.
 */
using System.Collections.Generic;
using System.Xml.Serialization;

namespace FENLEVIA.Common.Classifications.MMCodes
{
    [XmlRoot("Codes")]
    public class MMDocument
    {
        [XmlAttribute("Name")]
        public string Name { get; set; }
        [XmlAttribute("Description")]
        public string Description { get; set; }
        [XmlAttribute("BasedOn")]
        public string BasedOn { get; set; }

        [XmlElement("Code")]
        public List<MMCode> Codes { get; set; }
    }
}
