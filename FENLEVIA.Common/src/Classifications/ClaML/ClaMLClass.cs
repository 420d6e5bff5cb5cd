/*
 * One class node of a ClaML classification as read by XmlSerializer, with its code, kind, rubrics
 * and modifier references. In ClaML, SuperClass and SubClass elements carry only a code, so the
 * objects mapped from them are code references, not a built tree.
 */
using System.Collections.Generic;
using System.Xml.Serialization;

namespace FENLEVIA.Common.Classifications.ClaML
{
    public class ClaMLClass
    {
        /// <summary>
        /// Only one SuperClass element is mapped, into a single property.
        /// </summary>
        [XmlElement("SuperClass")]
        public ClaMLClass ParentClass { get; set; }
        [XmlElement("SubClass")]
        public List<ClaMLClass> SubClasses { get; set; }

        [XmlAttribute("code")]
        public string Code { get; set; }
        [XmlAttribute("kind")]
        public string Kind { get; set; }

        [XmlElement("Rubric")]
        public List<ClaMLRubric> Rubrics { get; set; }
        [XmlElement("ModifiedBy")]
        public List<ClaMLModifiedBy> ModifiedBy { get; set; }
        [XmlElement("ExcludeModifier")]
        public List<ClaMLExcludeModifier> ExcludedModifiers { get; set; }
    }
}
