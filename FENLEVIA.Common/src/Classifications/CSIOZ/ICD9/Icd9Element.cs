/*
 * One ICD-9 dictionary entry read by XmlSerializer. Code and name come from attributes, and the
 * nested dates element gives its validity range through Icd9Dates.
 */
using System.Xml.Serialization;
using static FENLEVIA.Common.Extensions.GeneralExtensions;

namespace FENLEVIA.Common.Classifications.CSIOZ.ICD9
{
    public class Icd9Element
    {
        [XmlAttribute("kod")]
        public string Code { get; set; }
        [XmlAttribute("nazwa")]
        public string Name { get; set; }
        [XmlElement("daty_proc")]
        public Icd9Dates Dates { get; set; }
    }
}
