/*
 * One modifier value from ClaML: its own code, the code of the modifier it belongs to, and its
 * rubrics.
 */
using System.Xml.Serialization;

namespace FENLEVIA.Common.Classifications.ClaML
{
    public class ClaMLModifierClass
    {
        [XmlAttribute("code")]
        public string Code { get; set; }
        [XmlAttribute("modifier")]
        public string Modifier { get; set; }
        [XmlElement("Rubric")]
        public ClaMLRubric[] Rubrics { get; set; }
    }
}
