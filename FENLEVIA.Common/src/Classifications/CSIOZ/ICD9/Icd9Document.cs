/*
 * XmlSerializer root for an ICD-9 message, holding its repeated entry elements in document order.
 */
using System.Xml.Serialization;

namespace FENLEVIA.Common.Classifications.CSIOZ.ICD9
{
    [XmlRoot("komunikat")]
    public class Icd9Document
    {
        [XmlElement("pozycja_slownika")]
        public Icd9Element[] Elements { get; set; }
    }
}
