/*
 * Aggregates one complete sick-leave document: identifiers, patient, leave data, payer, physician,
 * facility, extra metadata and a backdating flag. All parts are fixed at construction.
 * GetSanitizedCopy derives the payer-facing copy by re-marking the identifier as a copy and
 * removing the diagnosis. The two string methods build one-line and multi-line summaries from the
 * leave, payer and backdating parts.
 */
using System.Text;
using FENLEVIA.Valsatra.Model.Base;
using FENLEVIA.Valsatra.Model.Documents.DocumentEntities;

namespace FENLEVIA.Valsatra.Model.Documents
{
    public class KedZla
        : BaseKedZlaDocument
    {
        public KedInsuredPayerIdentifier InsuredPayerId { get; private set; }

        public KedZlaIdentifier DocumentId { get; private set; }

        public KedPatient Patient { get; private set; }

        public KedZlaData Leave { get; private set; }
        public KedPayer Payer { get; private set; }

        public KedMedicalSubject Subject { get; private set; }

        public KedPhysician Physician { get; private set; }
        public KedAdditionalInformation AdditionalInfo { get; private set; }
        /// <summary>
        /// Controls whether both string forms add the backdating marker.
        /// </summary>
        public bool IsBackward { get; private set; }

        public KedZla(
            KedInsuredPayerIdentifier insuredPayerId,
            KedZlaIdentifier documentId,
            KedPatient patient,
            KedZlaData leave,
            KedPayer payer,
            KedPhysician physician,
            KedMedicalSubject subject,
            KedAdditionalInformation info,
            bool isBackward = false)
        {
            InsuredPayerId = insuredPayerId;
            DocumentId = documentId;
            Patient = patient;
            Leave = leave;
            Payer = payer;
            Physician = physician;
            Subject = subject;
            AdditionalInfo = info;
            IsBackward = isBackward;
        }

        public KedZla GetSanitizedCopy()
        {
            // The new identifier keeps the series and number but is typed Copy; a null DocumentId
            // gives both as null. The leave loses its ICD-10 code, and a null Leave stays null.
            // Every other part, including AdditionalInfo, is the same instance as in the original.
            return new KedZla(
                this.InsuredPayerId, new KedZlaIdentifier(this.DocumentId?.Series, this.DocumentId?.Number, ZusZlaDocumentType.Copy),
                this.Patient, this.Leave?.GetSanitizedCopyForPayer(),
                this.Payer, this.Physician, this.Subject,
                this.AdditionalInfo, this.IsBackward);
        }

        public string ToMultilineString()
        {
            var sb = new StringBuilder();
            // A null Leave interpolates as empty, producing a blank first line.
            sb.AppendLine($"{this.Leave}");
            if (this.Payer != null)
            {
                sb.AppendLine($"" + this.Payer.ToString());
            }
            if(IsBackward)
            {
                // Appended without a line break, so the marker ends the text.
                sb.Append($"Wsteczne");
            }
            return sb.ToString();
        }

        public override string ToString()
        {
            // Null parts render as empty text, so a document without leave data starts with ", "
            // before the payer.
            string s = $"{this.Leave}, {this.Payer}";
            if (IsBackward)
            {
                // Falls back to the fixed text when AdditionalInfo or its reason is null.
                string reason = $"{this.AdditionalInfo?.PastLeaveIssuingReason ?? "nie podano przyczyny"}";
                return $"{s} (Wsteczne: {reason})";
            }
            return s;
        }

        public static KedZla Mock()
        {
            // InsuredPayerId is null and IsBackward keeps its default of false, while the metadata
            // sets the payer-notification flag to true.
            return new KedZla(null,
                new KedZlaIdentifier("AA", "12345678", ZusZlaDocumentType.Original),
                KedPatient.Mock(),
                KedZlaData.Mock(),
                new KedPayer(PayerIdentifierKind.Nip, "111116542"),
                KedPhysician.Mock(), 
                KedMedicalSubject.Mock(),
                new KedAdditionalInformation(System.DateTime.Now, null, null, null, null, true, "Jakiś status"));
        }

    }
}
