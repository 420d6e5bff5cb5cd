/*
 * Maps the start and end date attributes of an ICD-9 dictionary entry from XML.
 */
using System;
using System.Xml.Serialization;
using static FENLEVIA.Common.Extensions.GeneralExtensions;

namespace FENLEVIA.Common.Classifications.CSIOZ.ICD9
{
    public class Icd9Dates
    {
        [XmlAttribute("data_od")]
        public DateTime From { get; set; }
        /// <summary>
        /// The end date is kept as a string, so an absent attribute leaves it null.
        /// </summary>
        [XmlAttribute("data_do")]
        public string ToStr { get; set; }
        /// <summary>
        /// DateTime.Parse runs on every read of To and uses the current culture.
        /// </summary>
        public DateTime? To => ToStr.MapNull2(x => DateTime.Parse(x));
    }
}
