/*
 * Converts a cancellation document between KedAzla and t_AZLA. The physician goes into section I,
 * and section II holds the referenced document id, the reason code with its explanation, and the
 * issue date. Serialize rejects null input. Deserialize returns null for null input and tolerates
 * a missing section II or a missing reason.
 */
using FENLEVIA.Valsatra.Model.Common;
using FENLEVIA.Valsatra.Model.Documents;
using FENLEVIA.Valsatra.Model.Documents.DocumentEntities;
using System;

namespace FENLEVIA.Valsatra.Serialization.Serializers
{
    internal class ZusAzlaSerializer
    {
        private readonly ZlaPhysicianSerializer _physicianSerializer;
        private readonly ZlaDocumentIdentifierSerializer _documentIdSerializer;

        internal ZusAzlaSerializer()
        {
            _physicianSerializer = new ZlaPhysicianSerializer();
            _documentIdSerializer = new ZlaDocumentIdentifierSerializer();
        }

        internal t_AZLA Serialize(KedAzla azla)
        {
            if (azla == null)
            {
                // Null is refused here, unlike the other serializers, which return null.
                throw new ArgumentNullException(nameof(azla));
            }
            // Cancelation and its CancelationReason must be non-null, because both are
            // dereferenced while the element is built.
            return new t_AZLA
            {
                id_dokumentu = azla.Id,
                I = _physicianSerializer.Serialize(azla.Physician),
                II = new t_DAZLA
                {
                    p1 = _documentIdSerializer.SerializeId(azla.DocumentId),
                    p2 = new t_UAZLA
                    {
                        p1 = azla.Cancelation.CancelationReason.Code,
                        p2 = azla.Cancelation.CancelationReason.CancelationReasonExplanation
                    },
                    p3 = azla.Cancelation.IssueDate.Date
                }
            };
        }

        internal KedAzla Deserialize(t_AZLA element)
        {
            if(element == null) { return null; }
            var kedId = element.id_dokumentu;
            var physician = _physicianSerializer.Deserialize(element.I);
            var idDokumentu = _documentIdSerializer.DeserializeId(element.II?.p1);
            var iiDAzla = element.II;
            // A date is built whenever section II exists, but it is only used when a reason (p2)
            // is present too.
            var cancelationDate = iiDAzla == null ? null : new ZusDate(element.II.p3);
            var cancelationReason = element.II?.p2 == null ? null : new KedCancelation(new KedCancelationReason(element.II?.p2?.p1, element.II?.p2?.p2), cancelationDate);

            // The constructor's first argument is left null, and the document id is attached
            // afterwards.
            var azla = new KedAzla(null, physician, idDokumentu, cancelationReason);
            azla.AttachId(kedId);
            return azla;
        }
    }
}
