using System.Linq;
using System.Xml.Serialization;
using FENLEVIA.Valsatra.Model.Enums;

namespace FENLEVIA.Valsatra.Model.Common
{
    /// <summary>
    /// Marked Serializable so packets holding it can be serialized.
    /// </summary>
    [System.Serializable]
    public class ZusKedu
    {
        /// <summary>
        /// Jeśli KEDy w ZLA i KEDy niezawierające ZLA (np. 210, UZ, AZ 309), identyfikośam jest wartość dostarczona w RozwiązanieZUS->IdentyfikatorUE
        ///iginal i Copy ZLA -> wartość elementu RozwiązanieZUS->IdentyfikatorUE (oryginalne DSKEdu) + wartość elementu RozwiązanieZUS->PotwierdzenieZUS->PotwierdzenieReferencja
        /// </summary>
        public string Id { get; private set; }

        /// <summary>
        /// Jakiś xml
        /// </summary>
        public string XmlContent { get; private set; }

        /// <summary>
        /// Received from ZUS
        /// </summary>
        public DocumentType Type { get; private set; }

        /// <summary>
        /// Id is optional and defaults to null, so it can be attached after the service returns
        /// one.
        /// </summary>
        public ZusKedu(string xmlContent, DocumentType type, string id = null)
        {
            this.Id = id;
            this.Type = type;
            this.XmlContent = xmlContent;
        }
    }
}
