/*
 * Turns a set of document ids, a workplace and extra text into a proxy request, calls the remote
 * cancellation-notification operation with the session id, and converts the returned status string
 * and per-item result array into a result DTO through the cancellation result serializer.
 */
using System.Linq;
using FENLEVIA.Valsatra.Api;
using FENLEVIA.Valsatra.GeneratedProxies._2019_09_20;
using FENLEVIA.Valsatra.Model;
using FENLEVIA.Valsatra.Serialization;
using FENLEVIA.Valsatra.Serialization.Responses;
using FENLEVIA.Valsatra.Session;

namespace FENLEVIA.Valsatra {
    public class NotifyCancellationApi : BaseValsatraSessionAwareApi {
        private readonly ZusCancellingDocumentResultXmlSerializer _cancellationResultSerializer = new ZusCancellingDocumentResultXmlSerializer();
        private readonly KedAzlaXmlSerializer _azlaXmlSerializer = new KedAzlaXmlSerializer();
        public NotifyCancellationApi(IZlaSession session) : base(session, true) {
        }
        public ZusDocumentCancellationNotificationResultDto NotifyCancellation(string additionalInfo, string workplace, params ZlaIdDto[] zlaIds) {
            docTypeRef_NotyfikujAnulowanieZlaIn request = ConvertTo(zlaIds, workplace, additionalInfo);
            string status = null;
            docTypeRef_WynikNotyfikacjiPlatnik[] res = null;
            // The proxy fills status and res through out parameters; the typed result of
            // InvokeProxy is discarded, so only these two values reach the serializer.
            this.InvokeProxy<docTypeRef_Rezultat>((zuschannelgabinetowezla p) => p.notyfikujAnulowanieZla(SessionId, request, out status, out res));
            return _cancellationResultSerializer.Deserialize(res, status);
        }
        /// <summary>
        /// A null id array yields a null SeriaNumerZla, while an empty one yields an empty array.
        /// </summary>
        private docTypeRef_NotyfikujAnulowanieZlaIn ConvertTo(ZlaIdDto[] zlaIds, string workplaceCity, string additionalInfoFromPhysician = null) {
            return new docTypeRef_NotyfikujAnulowanieZlaIn() {
                DodatkoweInformacje = additionalInfoFromPhysician,
                MiejsceWykonywaniaZawodu = workplaceCity,
                SeriaNumerZla = zlaIds != null ? zlaIds.Select(k => ToSeriesNumber(k)).ToArray() : null
            };
        }
        private docTypeRef_SeriaNumerZla ToSeriesNumber(ZlaIdDto k) {
            // Null entries stay as null elements at the same position rather than being dropped.
            if (k == null) {
                return null;
            }
            return new docTypeRef_SeriaNumerZla(){Seria = k.Serie, Numer = k.Number};
        }
    }
}
