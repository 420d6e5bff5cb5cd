/*
 * Calls a session-bound web service to assign and fetch series numbers for pairs of documents,
 * each pair made of an original and a copy. Outgoing pairs are converted to proxy types, each with
 * a freshly generated id. They are sent through InvokeProxy together with the session id. The
 * service result is passed through HandleResponse and the validation result is checked before the
 * pairs are converted back. The array overload hands batching to SplitExecution. The packet
 * overload sends a backward and a current pair in one call and links each to the other.
 */
using System;
using System.Linq;
using System.Web.Services.Protocols;
using FENLEVIA.Valsatra.Api;
using FENLEVIA.Valsatra.Conversion;
using FENLEVIA.Valsatra.Extensions;
using FENLEVIA.Valsatra.Model.Documents;
using FENLEVIA.Valsatra.Session;

namespace FENLEVIA.Valsatra
{
    public class ZlaApi : BaseValsatraSessionAwareApi
    {
        /// <summary>
        /// Passed to SplitExecution as the per-call limit for the array overload of
        /// AttachSeriesNumber.
        /// </summary>
        public const int MaxPairsInSingleCall = 5;
        readonly KedZlaPairToValsatraApiConverter _keduConverter = new KedZlaPairToValsatraApiConverter();

        public ZlaApi(IZlaSession session) : base(session, true) {}

        /// <summary>
        /// Not thread-safe. This method will deliberately call webservice.
        /// </summary>
        public KedZlaPair[] AttachSeriesNumber(KedZlaPair[] pairs)
        {
            return pairs.SplitExecution(ExecuteAttachSeriesNumber, MaxPairsInSingleCall);
        }

        private KedZlaPair[] ExecuteAttachSeriesNumber(KedZlaPair[] pairs)
        {
            // res needs an initial value because it is captured by the lambda and filled through
            // the out argument of the service call.
            var res = default(GeneratedProxies._2019_09_20.docTypeRef_Rezultat);
            var documentsPairs = pairs.Select(p => SerializePair(p)).ToArray();
            // documentsPairs is passed by ref, so the array read by HandleResponse is whatever the
            // service call leaves in it, not necessarily the one that was sent.
            var rezultatWalidacji = InvokeProxy(p => p.nadajSeriaNumerZla(SessionId, ref documentsPairs, out res));
            var subPairs = HandleResponse(documentsPairs, res);
            CheckValidationResult(rezultatWalidacji);
            return subPairs.Select(dp => DeserializePair(dp)).ToArray();
        }

        /// <summary>
        /// Not thread-safe. This method will deliberately call webservice.
        /// </summary>
        public CompoundDocumentIdWithSeriesNumber[] GetSeriesNumber(params CompoundDocumentId[] documents)
        {
            var req = new GeneratedProxies._2019_09_20.Kom_PobierzSeriaNumerZla_We
            {
                idSesji = SessionId, 
                KolekcjaPaczekDokumentowZla = documents.Select(d => new GeneratedProxies._2019_09_20.KolekcjaPaczekDokumentowZla
                {
                    Kopia = string.IsNullOrEmpty(d.CopyId) ? null : new GeneratedProxies._2019_09_20.Dokument
                    {
                        idDokumentu = d.CopyId
                    },
                    Oryginal = string.IsNullOrEmpty(d.OriginalId) ? null : new GeneratedProxies._2019_09_20.Dokument
                    {
                        idDokumentu = d.OriginalId
                    }
                }).ToArray()
            };

            var response = InvokeProxy(p => p.pobierzSeriaNumerZla(req));
            var res = HandleResponse(response, response.Rezultat);
            // When HandleResponse yields null, the method returns null rather than an empty array.
            if (res == null) return null;

            return res.KolekcjaPaczekDokumentowZla.Select(r =>
                new CompoundDocumentIdWithSeriesNumber(r.Oryginal?.idDokumentu, r.Kopia?.idDokumentu, r.SeriaNumer)).ToArray();
        }

        public KedZlaPairPacket AttachSeriesNumber(KedZlaPairPacket packet)
        {
            var res = default(GeneratedProxies._2019_09_20.docTypeRef_Rezultat);
            var bp = SerializePair(packet.Backward);
            var cp = SerializePair(packet.Current);

            // A null backward or current pair is dropped here, so the call carries two, one or no
            // pairs.
            var documentPairs = YieldNotNull(bp, cp).ToArray();
            var rezultatWalidacji = InvokeProxy(p => p.nadajSeriaNumerZla(SessionId, ref documentPairs, out res));
            CheckValidationResult(rezultatWalidacji);

            var resumedPairs = HandleResponse(documentPairs, res).Select(dp => DeserializePair(dp)).ToArray();
            // Index 0 is the backward pair and index 1 the current pair, matching the bp, cp order
            // of the request. Each copy and each original records the id of its counterpart in the
            // other pair.
            if (resumedPairs.Length == 2) // both backward and current pairs were added
            {
                var backward = resumedPairs[0];
                var current = resumedPairs[1];
                backward.Copy.AdditionalInfo.SetReferencedZla(current.Copy.DocumentId);
                backward.Original.AdditionalInfo.SetReferencedZla(current.Original.DocumentId);
                current.Copy.AdditionalInfo.SetReferencedZla(backward.Copy.DocumentId);
                current.Original.AdditionalInfo.SetReferencedZla(backward.Original.DocumentId);
                return new KedZlaPairPacket(backward, current);
            }
            if (resumedPairs.Length == 1)
            {
                // A single result goes to whichever side of the input packet was non-null. If both
                // sides were given but only one came back, neither test matches.
                if (packet.Backward == null) return new KedZlaPairPacket(null, resumedPairs[0]);
                if (packet.Current == null) return new KedZlaPairPacket(resumedPairs[0], null);
            }
            // Any other count, including zero, yields a packet with both sides null.
            return new KedZlaPairPacket(null, null);
        }

        private GeneratedProxies._2019_09_20.docTypeRef_ParaDokumentowZla[] YieldNotNull(params GeneratedProxies._2019_09_20.docTypeRef_ParaDokumentowZla[] pairs)
        {
            if (pairs == null) return null;
            return pairs.Where(p => p != null).ToArray();
        }

        private KedZlaPair DeserializePair(GeneratedProxies._2019_09_20.docTypeRef_ParaDokumentowZla dp)
        {
            return _keduConverter.Convert(dp);
        }

        private GeneratedProxies._2019_09_20.docTypeRef_ParaDokumentowZla SerializePair(KedZlaPair pair)
        {
            // Returning null lets YieldNotNull filter out an absent pair.
            if (pair == null) return null;
            // Each serialized pair gets its own id from a new generator, and that id is passed to
            // the converter together with the pair.
            var gen = new Signature.Service.XmlNodeIdGenerator();
            var pairId = gen.Generate("p", 12);
            return _keduConverter.Convert(pair, pairId);
        }
    }
}
