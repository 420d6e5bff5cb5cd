/*
 * Represents a ZLA cancellation document built from the insured and payer identifier, the
 * physician, the identifier of the cancelled ZLA and the cancellation data; its Id is inherited
 * and not set here.
 */
using FENLEVIA.Valsatra.Model.Base;
using FENLEVIA.Valsatra.Model.Documents.DocumentEntities;

namespace FENLEVIA.Valsatra.Model.Documents
{
    /// <summary>
    /// ZLA Anulowania
    /// </summary>
    public class KedAzla : BaseKedZlaDocument
    {
        public DocumentEntities.KedInsuredPayerIdentifier InsuredPayerId { get; private set; }
        public DocumentEntities.KedPhysician Physician { get; private set; }
        public DocumentEntities.KedZlaIdentifier DocumentId { get; private set; }
        public DocumentEntities.KedCancelation Cancelation { get; private set; }

        /// <summary>
        /// Arguments are stored without null checks; call AttachId afterwards to give the document
        /// its Id, which stays null until then.
        /// </summary>
        public KedAzla(
            DocumentEntities.KedInsuredPayerIdentifier insuredPayerId,
            DocumentEntities.KedPhysician physician,
            DocumentEntities.KedZlaIdentifier documentId,
            DocumentEntities.KedCancelation cancelation)
        {
            this.InsuredPayerId = insuredPayerId;
            this.Physician = physician;
            this.DocumentId = documentId;
            this.Cancelation = cancelation;
        }
    }
}
