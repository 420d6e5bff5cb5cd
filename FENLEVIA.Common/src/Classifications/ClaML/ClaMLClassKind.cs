/*
 * Named class kind from the ClassKinds list, matching ClaMLICD10Constants.ClassKinds values.
 */
using System.Xml.Serialization;

namespace FENLEVIA.Common.Classifications.ClaML
{
    [XmlType("ClassKind")]
    public class ClaMLClassKind
    {
        [XmlAttribute("name")]
        public string Name { get; set; }
    }
}
