/*
 * Maps the service's package send results into a local result object, with one entry per result in
 * the same order.
 */
using FENLEVIA.Valsatra.GeneratedProxies._2019_09_20;
using FENLEVIA.Valsatra.Model;
using FENLEVIA.Valsatra.Model.Enums;
using System.Linq;

namespace FENLEVIA.Valsatra.Serialization.Responses
{
    public class ZusSendingDocumentResultsXmlSerializer
    {
        public ZusDocumentsSendResultDto Deserialize(docTypeRef_kmdk_RezultatWysylkiPakietu[] sendResult)
        {
            return new ZusDocumentsSendResultDto(
                sendResult
                    .Select(r => DeserializeSingleResult(r))
                    .ToArray()
            );
        }

        private ZusDocumentsSendResultEntry DeserializeSingleResult(docTypeRef_kmdk_RezultatWysylkiPakietu r)
        {
            return new ZusDocumentsSendResultEntry(
                ids: r.NrRef,
                upp: r.UtworzoneUPP?.Select(u => u.UPP)?.ToArray(),
                status: r.Wynik.ToLocalApi(),
                errorCode: r.Blad?.KodBledu,
                errorDescription: r.Blad?.OpisBledu
            );
        }
    }
}
