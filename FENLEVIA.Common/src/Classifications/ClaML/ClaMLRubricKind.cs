/*
 * Declared rubric kind. Inherited is kept as the raw attribute string and is not parsed to a
 * boolean.
 */
using System.Xml.Serialization;

namespace FENLEVIA.Common.Classifications.ClaML
{
    public class ClaMLRubricKind
    {
        [XmlAttribute("inherited")]
        public string Inherited { get; set; }
        [XmlAttribute("name")]
        public string Name { get; set; }
    }
}
