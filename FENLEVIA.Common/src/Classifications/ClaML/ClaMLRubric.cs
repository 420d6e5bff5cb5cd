/*
 * Text item of a class or modifier class. Kind is matched against ClaMLICD10Constants.RubricKinds
 * values.
 */
using System.Xml.Serialization;

namespace FENLEVIA.Common.Classifications.ClaML
{
    public class ClaMLRubric
    {
        [XmlAttribute("kind")]
        public string Kind { get; set; }
        [XmlElement("Label")]
        public ClaMLTextElement Label { get; set; }
    }
}
