/*
 * Code reference to a modifier whose ModifierClass entries apply to the enclosing class.
 */
using System.Xml.Serialization;

namespace FENLEVIA.Common.Classifications.ClaML
{
    public class ClaMLModifiedBy
    {
        [XmlAttribute("code")]
        public string Code { get; set; }
    }
}
