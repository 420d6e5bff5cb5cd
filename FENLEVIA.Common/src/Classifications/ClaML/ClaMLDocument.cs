/*
 * Root object for XmlSerializer reading a ClaML file. Class and ModifierClass elements sit
 * directly under the root. Class, usage and rubric kinds sit inside their own wrapper elements,
 * which is why those lists use XmlArray and XmlArrayItem.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace FENLEVIA.Common.Classifications.ClaML
{
    [XmlRoot("ClaML")]
    public class ClaMLDocument
    {
        [XmlAttribute("version")]
        public string Version { get; set; }

        [XmlElement("Class")]
        public List<ClaMLClass> Classes { get; set; }

        [XmlArray("ClassKinds")]
        [XmlArrayItem("ClassKind")]
        public List<ClaMLClassKind> ClassKinds { get; set; }

        [XmlArray("UsageKinds")]
        [XmlArrayItem("UsageKind")]
        public List<ClaMLUsageKind> UsageKinds { get; set; }

        [XmlArray("RubricKinds")]
        [XmlArrayItem("RubricKind")]
        public List<ClaMLRubricKind> RubricKinds { get; set; }

        [XmlElement("ModifierClass")]
        public List<ClaMLModifierClass> Modifiers { get; set; }
    }
}
