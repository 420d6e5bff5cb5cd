/*
 * Maps the service's cancellation notification results into the library's own result object. The
 * payer status is kept as given. Each entry keeps its send status and the NIP, PESEL and passport
 * values, in input order.
 */
using FENLEVIA.Valsatra.GeneratedProxies._2019_09_20;
using FENLEVIA.Valsatra.Model;
using System.Linq;

namespace FENLEVIA.Valsatra.Serialization.Responses {

    public class ZusCancellingDocumentResultXmlSerializer
    {
        public ZusDocumentCancellationNotificationResultDto Deserialize(docTypeRef_WynikNotyfikacjiPlatnik[] sendResult, string payerStatus)
        {
            return new ZusDocumentCancellationNotificationResultDto(
                payerStatus,
                sendResult
                    .Select(r => DeserializeSingleResult(r))
                    .ToArray()
            );
        }

        private ZusDocumentsCancellationNotificationResultEntry DeserializeSingleResult(docTypeRef_WynikNotyfikacjiPlatnik r)
        {
            return new ZusDocumentsCancellationNotificationResultEntry(
                sendStatus: r.PlatnikStatusWysylki,
                nip: r.Nip,
                pesel: r.Pesel,
                passport: r.Paszport
            );
        }
    }
}
