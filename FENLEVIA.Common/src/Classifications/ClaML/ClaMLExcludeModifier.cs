/*
 * Code of a modifier that does not apply to the enclosing class.
 */
using System.Xml.Serialization;

namespace FENLEVIA.Common.Classifications.ClaML
{
    public class ClaMLExcludeModifier
    {
        [XmlAttribute("code")]
        public string Code { get; set; }
    }
}
