/*
 * Prepares a packet holding an optional backward and an optional current document for sending.
 * Each present document gets a sanitized copy, and all originals and copies receive ids from one
 * request to the session's id service. Series numbers fetched for those ids are then attached to
 * the matching documents. The documents are converted into the array to send, converted again for
 * live validation, and a negative validation result ends preparation with an exception. The steps
 * must run in this order: ids must exist before series numbers are requested, and both must be
 * attached before conversion.
 */
using FENLEVIA.Valsatra.Conversion;
using FENLEVIA.Valsatra.Exceptions;
using FENLEVIA.Valsatra.Model;
using FENLEVIA.Valsatra.Model.Common;
using FENLEVIA.Valsatra.Model.Documents;
using FENLEVIA.Valsatra.Model.Enums;
using FENLEVIA.Valsatra.Session;
using System.Collections.Generic;
using System.Linq;

namespace FENLEVIA.Valsatra
{
    public class PacketPreparator
    {
        /// <summary>
        /// Shared by every step. Each step builds its own api or converter object from this
        /// session.
        /// </summary>
        private readonly IZlaSession _zlaSession;

        public PacketPreparator(IZlaSession zlaSession)
        {
            _zlaSession = zlaSession;
        }

        public PreparedKedZlaPairPacket Prepare(KedZlaPacket packet)
        {
            // A null packet gives a null result rather than an exception, so callers must check
            // for it.
            if (packet == null)
            {
                return null;
            }

            var prepared = PreparePacket(packet);

            NewAttachSeriesNumber(prepared);

            var finalKedus = NewGetFinalKedusToSend(prepared);

            var validationResult = ValidatePacket(prepared);

            return new PreparedKedZlaPairPacket(finalKedus,
                new KedZlaPairPacket(prepared.Backward, prepared.Current), validationResult);
        }

        private void NewAttachSeriesNumber(InternalPreparedKedZlaPacket prepared)
        {
            // At most two compound ids exist, one per present side. With neither side present, the
            // series-number service is never called.
            var idsArray = YieldDocumentIds(prepared)?.ToArray();

            if (idsArray?.Any() != true)
            {
                return;
            }

            var api = new ZlaApi(_zlaSession);

            // Each entry carries one series number for both the copy id and the original id of a
            // side, so a pair's two documents get the same number. Ids that match none of the four
            // documents are skipped.
            foreach (var id in api.GetSeriesNumber(idsArray))
            {
                TryAttachToSourceDocumentById(id.SeriesNumber, id.CopyId, prepared);
                TryAttachToSourceDocumentById(id.SeriesNumber, id.OriginalId, prepared);
            }
        }

        private void TryAttachToSourceDocumentById(string seriesNumber, string documentId,
            InternalPreparedKedZlaPacket prepared)
        {
            if (string.IsNullOrEmpty(documentId))
            {
                return;
            }

            var document = TryFindSourceDocumentById(documentId, prepared);

            document?.DocumentId?.AttachSeriesNumber(seriesNumber);
        }

        /// <summary>
        /// The four documents are checked in a fixed order and the first one whose id matches is
        /// returned. A null or empty id, or no match, gives null.
        /// </summary>
        private KedZla TryFindSourceDocumentById(string documentId, InternalPreparedKedZlaPacket prepared)
        {
            if (string.IsNullOrEmpty(documentId))
            {
                return null;
            }

            if (prepared.BackwardCopy?.Id == documentId)
            {
                return prepared.BackwardCopy;
            }

            if (prepared.BackwardOriginal?.Id == documentId)
            {
                return prepared.BackwardOriginal;
            }

            if (prepared.CurrentCopy?.Id == documentId)
            {
                return prepared.CurrentCopy;
            }

            if (prepared.CurrentOriginal?.Id == documentId)
            {
                return prepared.CurrentOriginal;
            }

            return null;
        }

        private IEnumerable<CompoundDocumentId> YieldDocumentIds(InternalPreparedKedZlaPacket prepared)
        {
            if (prepared == null)
            {
                yield break;
            }

            if (prepared.Backward != null)
            {
                // One entry per present side, built from the original's id and then the copy's id.
                yield return new CompoundDocumentId(
                    prepared.Backward.Original?.Id,
                    prepared.Backward.Copy?.Id);
            }

            if (prepared.Current != null)
            {
                yield return new CompoundDocumentId(
                    prepared.Current.Original?.Id,
                    prepared.Current.Copy?.Id);
            }
        }

        private ZusKedu[] NewGetFinalKedusToSend(InternalPreparedKedZlaPacket packet)
        {
            var converter = new KedZlaToKeduDocumentConverter(_zlaSession.CreateSignatureProvider());
            // Flatten skips null documents and keeps the order backward original, backward copy,
            // current original, current copy. The array therefore holds between zero and four
            // converted documents in that order.
            return Flatten(packet).Select(zla => converter.Convert(zla, true)).ToArray();
        }

        private IEnumerable<KedZla> Flatten(InternalPreparedKedZlaPacket packet)
        {
            if (packet.BackwardOriginal != null)
            {
                yield return packet.BackwardOriginal;
            }

            if (packet.BackwardCopy != null)
            {
                yield return packet.BackwardCopy;
            }

            if (packet.CurrentOriginal != null)
            {
                yield return packet.CurrentOriginal;
            }

            if (packet.CurrentCopy != null)
            {
                yield return packet.CurrentCopy;
            }
        }

        private ZusValidationResultDto ValidatePacket(InternalPreparedKedZlaPacket prepared)
        {
            var api = new ValidationApi(_zlaSession);

            var kedus = YieldKedus(prepared)?.ToArray();

            // YieldKedus builds its own converter and converts the same documents, in the same
            // order, a second time for validation.
            var result = api.Validate(IssueMode.Live, kedus);

            // Only a Negative status throws. Any other status is returned to the caller inside the
            // prepared packet.
            if (result.Status == ValidationResultStatus.Negative)
            {
                throw new KeduValidationException(new[] { result });
            }

            return result;
        }

        private IEnumerable<ZusKedu> YieldKedus(InternalPreparedKedZlaPacket prepared)
        {
            var converter = new KedZlaToKeduDocumentConverter(_zlaSession.CreateSignatureProvider());

            if (prepared.BackwardOriginal != null)
            {
                yield return converter.Convert(prepared.BackwardOriginal, true);
            }

            if (prepared.BackwardCopy != null)
            {
                yield return converter.Convert(prepared.BackwardCopy, true);
            }

            if (prepared.CurrentOriginal != null)
            {
                yield return converter.Convert(prepared.CurrentOriginal, true);
            }

            if (prepared.CurrentCopy != null)
            {
                yield return converter.Convert(prepared.CurrentCopy, true);
            }
        }

        private InternalPreparedKedZlaPacket PreparePacket(KedZlaPacket packet)
        {
            var idsApi = new DocumentsIdsApi(_zlaSession);

            var backwardOriginal = packet.BackwardZla;
            var backwardCopy = packet.BackwardZla?.GetSanitizedCopy();

            var currentOriginal = packet.CurrentZla;
            var currentCopy = packet.CurrentZla?.GetSanitizedCopy();

            // Removing nulls lines index i up with the i-th present document. For example, with
            // only a current document, two ids are requested: the first goes to the current
            // original and the second to its copy.
            var zlas = new[] {backwardOriginal, backwardCopy, currentOriginal, currentCopy}
                .Where(zla => zla != null).ToArray();

            var ids = idsApi.GetDocumentIds(zlas.Length);

            for (var i = 0; i < zlas.Length; i++)
            {
                // The id service must return at least as many ids as were requested, otherwise
                // indexing past the end fails.
                zlas[i].AttachId(ids[i]);
            }

            return new InternalPreparedKedZlaPacket(
                backwardOriginal,
                backwardCopy,
                currentOriginal,
                currentCopy
            );
        }

        /// <summary>
        /// Holds the four documents after ids are attached. A missing document is stored as null.
        /// </summary>
        private class InternalPreparedKedZlaPacket
        {
            public KedZla BackwardOriginal { get; }
            public KedZla BackwardCopy { get; }
            public KedZla CurrentOriginal { get; }
            public KedZla CurrentCopy { get; }

            /// <summary>
            /// A side's pair exists only when its original does; the copy inside the pair may still
            /// be null.
            /// </summary>
            public KedZlaPair Backward => BackwardOriginal != null
                ? new KedZlaPair(BackwardOriginal, BackwardCopy)
                : null;

            public KedZlaPair Current => CurrentOriginal != null
                ? new KedZlaPair(CurrentOriginal, CurrentCopy)
                : null;

            public InternalPreparedKedZlaPacket(KedZla backwardOriginal, KedZla backwardCopy, KedZla currentOriginal,
                KedZla currentCopy)
            {
                BackwardOriginal = backwardOriginal;
                BackwardCopy = backwardCopy;
                CurrentOriginal = currentOriginal;
                CurrentCopy = currentCopy;
            }
        }
    }
}
