/*
 * Declared usage kind, pairing its name with its mark attribute string.
 */
using System.Xml.Serialization;

namespace FENLEVIA.Common.Classifications.ClaML
{
    public class ClaMLUsageKind
    {
        [XmlAttribute("mark")]
        public string Mark { get; set; }
        [XmlAttribute("name")]
        public string Name { get; set; }
    }
}
