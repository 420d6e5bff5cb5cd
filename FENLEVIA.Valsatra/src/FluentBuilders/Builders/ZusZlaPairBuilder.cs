/*
 * Fluent builder that produces two KedZla documents from one set of inputs and wraps them as a
 * KedZlaPair. Setters store parts and return the same instance. Build then creates an Original
 * from the stored series and number, plus a Copy with the same series, number, patient, payer,
 * physician, subject, insured payer identifier and additional information. Apart from the document
 * type, the only part that differs is the leave data, which the copy receives through
 * GetSanitizedCopyForPayer.
 */
using FENLEVIA.Valsatra.Model.Documents.DocumentEntities;
using FENLEVIA.Valsatra.Model.Documents;

namespace FENLEVIA.Valsatra.FluentBuilders.Builders
{
    public class ZusZlaPairBuilder : IZusZlaPairBuilder
    {


        /// <summary>
        /// Series and number are kept as raw strings and turned into identifiers only in Build,
        /// once per document type. ZlaBuilder creates this builder with both set to null.
        /// </summary>
        public string ZlaSerie { get; private set; }

        public string ZlaNumber { get; private set; }
        public KedZlaData KedZlaData { get; private set; }

        public KedPatient Patient { get; private set; }

        public KedPhysician Physician { get; private set; }

        public KedMedicalSubject Subject { get; private set; }

        public KedInsuredPayerIdentifier InsuredPayerIdentifier { get; private set; }

        public KedPayer Payer { get; private set; }

        public KedAdditionalInformation AdditionalInfo { get; private set; }

        public ZusZlaPairBuilder(string serie, string number)
        {
            ZlaSerie = serie;
            ZlaNumber = number;
        }

        public IZusZlaPairBuilder Containing(KedZlaData data)
        {
            KedZlaData = data;
            return this;
        }

        public IZusZlaPairBuilder ForPatient(KedPatient patient)
        {
            Patient = patient;
            return this;
        }

        public IZusZlaPairBuilder ByPhysician(KedPhysician physician)
        {
            Physician = physician;
            return this;
        }

        public IZusZlaPairBuilder BySubject(KedMedicalSubject subject)
        {
            Subject = subject;
            return this;
        }

        public IZusZlaPairBuilder ForPayer(KedPayer payer)
        {
            Payer = payer;
            return this;
        }

        public IZusZlaPairBuilder WithInsuredPayerIdentifier(KedInsuredPayerIdentifier identifier)
        {
            InsuredPayerIdentifier = identifier;
            return this;
        }

        public IZusZlaPairBuilder WithAdditionalInformation(KedAdditionalInformation info)
        {
            AdditionalInfo = info;
            return this;
        }

        public KedZlaPair Build()
        {
            var zla = new KedZla(insuredPayerId: InsuredPayerIdentifier,
                               documentId: new KedZlaIdentifier(ZlaSerie, ZlaNumber, ZusZlaDocumentType.Original),
                               patient: Patient,
                               leave: KedZlaData,
                               payer: Payer,
                               physician: Physician,
                               subject: Subject,
                               info: AdditionalInfo);

            var zlaCopy = new KedZla(
                insuredPayerId: InsuredPayerIdentifier,
                               documentId: new KedZlaIdentifier(ZlaSerie, ZlaNumber, ZusZlaDocumentType.Copy),
                               patient: Patient,
                               leave: KedZlaData?.GetSanitizedCopyForPayer(),
                               payer: Payer,
                               physician: Physician,
                               subject: Subject,
                               info: AdditionalInfo);

            // The pair constructor receives the original first and the copy second.
            return new KedZlaPair(zla, zlaCopy);
        }
    }
}
