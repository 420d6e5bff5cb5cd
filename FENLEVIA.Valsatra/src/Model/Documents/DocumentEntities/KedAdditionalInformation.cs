/*
 * Holds the metadata that travels with a leave document: creation and signature dates, the reason
 * for backdating, the identifiers of a cancelled and a referenced document, the payer-notification
 * flag and a status text. The DateTime constructor wraps the dates into ZusDate and forwards to
 * the ZusDate constructor, which does all assignments. Three setters change the instance in place.
 * The two With methods leave the receiver untouched and return a new instance that differs in
 * exactly one field.
 */
using FENLEVIA.Valsatra.Model.Common;
using System;

namespace FENLEVIA.Valsatra.Model.Documents.DocumentEntities
{
    public class KedAdditionalInformation
    {
        public ZusDate CreationDate { get; private set; }

        public ZusDate SignatureDate { get; private set; }

        public string PastLeaveIssuingReason { get; private set; }

        public KedZlaIdentifier CanceledId { get; private set; }

        public KedZlaIdentifier ReferencedId { get; private set; }

        public bool? DontSendInformationToPayer { get; private set; }

        public string Status { get; private set; }

        public KedAdditionalInformation(DateTime creationDate, DateTime? signatureDate, string pastLeaveIssuingReason = null, KedZlaIdentifier canceledId = null, KedZlaIdentifier referencedId = null, bool? dontSendInformationToPayer = null, string status = null)
            : this(new ZusDate(creationDate), signatureDate != null ? new ZusDate(signatureDate.Value) : null, pastLeaveIssuingReason, canceledId, referencedId, dontSendInformationToPayer, status)
        {
        }

        public KedAdditionalInformation(ZusDate creationDate, ZusDate signatureDate, string pastLeaveIssuingReason = null, KedZlaIdentifier canceledId = null, KedZlaIdentifier referencedId = null, bool? dontSendInformationToPayer = null, string status = null)
        {
            this.CreationDate = creationDate;
            this.SignatureDate = signatureDate;
            this.PastLeaveIssuingReason = pastLeaveIssuingReason;
            this.CanceledId = canceledId;
            this.ReferencedId = referencedId;
            this.DontSendInformationToPayer = dontSendInformationToPayer;
            this.Status = status;
        }

        /// <summary>
        /// Replaces any existing reason; it does not concatenate with it.
        /// </summary>
        public void AppendPastLeaveReason(string reason)
        {
            this.PastLeaveIssuingReason = reason;
        }

        public void SetReferencedZla(KedZlaIdentifier referencedId)
        {
            this.ReferencedId = referencedId;
        }

        public void SetCancelledZla(KedZlaIdentifier canceledId)
        {
            this.CanceledId = canceledId;
        }

        /// <summary>
        /// Builds a copy with the backdating reason cleared. The identifier objects and dates are
        /// the same references as in this instance.
        /// </summary>
        public KedAdditionalInformation WithoutBackwardReason()
        {
            return new KedAdditionalInformation(this.CreationDate, this.SignatureDate,
                null, this.CanceledId, this.ReferencedId, this.DontSendInformationToPayer, this.Status);
        }

        /// <summary>
        /// Internal, so only code in the same assembly can set the notification flag. The flag is a
        /// plain bool here, so the copy never has a null flag.
        /// </summary>
        internal KedAdditionalInformation WithNotificationInformation(bool dontSendInformationToPayer)
        {
            return new KedAdditionalInformation(this.CreationDate, this.SignatureDate,
                this.PastLeaveIssuingReason, this.CanceledId, this.ReferencedId, dontSendInformationToPayer, this.Status);
        }
    }
}
