/*
 * Converts the additional information block between KedAdditionalInformation and t_DIZLA. Optional
 * values follow the Specified pattern: each xSpecified flag says whether x is written, and on
 * reading an unspecified value becomes null. Canceled and referenced identifiers travel as t_NZla
 * pairs of series and number, and always come back as Original identifiers.
 */
using System;
using FENLEVIA.Valsatra.Model.Common;
using FENLEVIA.Valsatra.Model.Documents.DocumentEntities;

namespace FENLEVIA.Valsatra.Serialization.Serializers
{
    internal class ZlaMetadataSerializer
    {
        /// <summary>
        /// Null metadata still yields a block: the creation date falls back to today, p2 and p7 are
        /// left unspecified, and p6 is always marked specified with the stationaryStay argument.
        /// </summary>
        internal t_DIZLA Serialize(string nip, KedAdditionalInformation metadata, bool stationaryStay = false)
        {
            return new t_DIZLA
            {
                p1 = metadata?.CreationDate?.Date ?? DateTime.Today,
                p2Specified = metadata?.SignatureDate != null,
                p2 = metadata?.SignatureDate?.Date ?? default(DateTime),
                p3 = metadata?.PastLeaveIssuingReason,
                p4 = metadata?.CanceledId != null
                    ? new t_NZla { p1 = metadata.CanceledId.Series, p2 = metadata.CanceledId.Number }
                    : null,
                p5 = metadata?.ReferencedId != null
                    ? new t_NZla { p1 = metadata.ReferencedId.Series, p2 = metadata.ReferencedId.Number }
                    : null,
                p6Specified = true,
                p6 = stationaryStay,
                p7Specified = metadata?.DontSendInformationToPayer != null,
                p7 = metadata?.DontSendInformationToPayer ?? false,
                p8 = nip,
            };
        }

        internal KedAdditionalInformation Deserialize(t_DIZLA vIII)
        {
            if (vIII == null)
                return null;

            // Reading does not undo the today fallback, so a block written from null metadata
            // returns with that date as its creation date.
            var creationDate = new ZusDate(vIII.p1);
            // An unspecified p2 yields null, mirroring the write side, where a missing signature
            // date leaves p2Specified false.
            var signatureDate = vIII.p2Specified ? new ZusDate(vIII.p2) : null;
            var pastLeaveIssuingReason = vIII.p3;
            var canceld = vIII.p4 != null
                ? new KedZlaIdentifier(vIII.p4.p1, vIII.p4.p2, ZusZlaDocumentType.Original)
                : null;
            var refered = vIII.p5 != null
                ? new KedZlaIdentifier(vIII.p5.p1, vIII.p5.p2, ZusZlaDocumentType.Original)
                : null;
            // The don't-send-to-payer flag is read from p7. The serialized stationary-stay p6 is not
            // read back.
            var dontSendInformationToPayer = vIII.p7Specified ? vIII.p7 : (bool?)null;

            // The last constructor argument is always passed as null here.
            return new KedAdditionalInformation(
                creationDate,
                signatureDate,
                pastLeaveIssuingReason,
                canceld,
                refered,
                dontSendInformationToPayer,
                null
                );
        }
    }
}
