/*
 * Holds a printed certificate's series-and-number text and its print status converted to the local
 * enum.
 */
using FENLEVIA.Valsatra.Model.Enums;
using FENLEVIA.Valsatra.GeneratedProxies._2019_09_20;

namespace FENLEVIA.Valsatra.Model
{
    public class ZusZlaPrintStatusDto
    {
        public string DocumentId { get;  private set; }
        public ZlaPrintStatus Status { get; private set; }

        public ZusZlaPrintStatusDto(docTypeRef_StatusDruku input)
        {
            DocumentId = input?.SeriaNumer;
            // A null input gives a null DocumentId and a Status of 0, the enum's zero value,
            // because the whole chain becomes null before the fallback applies.
            Status = input?.Status.ToLocalApi() ?? 0;
        }

    }
}
