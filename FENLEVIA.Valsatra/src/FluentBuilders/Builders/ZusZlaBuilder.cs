/*
 * Fluent builder for a Model.Documents.KedZla whose identifier, including its document type, is
 * supplied ready-made to the constructor. Each chained method stores one part and returns the same
 * instance, and the last call for a part wins. Build passes all parts by name to the KedZla
 * constructor, with null for any left unset. No checks are made here, so a missing patient or
 * leave data reaches KedZla as null.
 */
using FENLEVIA.Valsatra.Model.Documents.DocumentEntities;

namespace FENLEVIA.Valsatra.FluentBuilders.Builders
{
    public class ZusZlaBuilder : IZusZlaBuilder
    {
        public KedZlaIdentifier DocumentId { get; private set; }

        public KedZlaData KedZlaData { get; private set; }

        public KedPatient Patient { get; private set; }

        public KedPhysician Physician { get; private set; }

        public KedMedicalSubject Subject { get; private set; }

        public KedInsuredPayerIdentifier InsuredPayerIdentifier { get; private set; }

        public KedPayer Payer { get; private set; }

        public KedAdditionalInformation AdditionalInfo { get; private set; }

        public ZusZlaBuilder(KedZlaIdentifier documentId)
        {
            DocumentId = documentId;
        }

        public IZusZlaBuilder Containing(KedZlaData data)
        {
            KedZlaData = data;
            return this;
        }

        public IZusZlaBuilder ForPatient(KedPatient patient)
        {
            Patient = patient;
            return this;
        }

        public IZusZlaBuilder ByPhysician(KedPhysician physician)
        {
            Physician = physician;
            return this;
        }

        public IZusZlaBuilder BySubject(KedMedicalSubject subject)
        {
            Subject = subject;
            return this;
        }

        public IZusZlaBuilder ForPayer(KedPayer payer)
        {
            Payer = payer;
            return this;
        }

        public IZusZlaBuilder WithInsuredPayerIdentifier(KedInsuredPayerIdentifier identifier)
        {
            InsuredPayerIdentifier = identifier;
            return this;
        }

        public IZusZlaBuilder WithAdditionalInformation(KedAdditionalInformation info)
        {
            AdditionalInfo = info;
            return this;
        }

        /// <summary>
        /// Named arguments tie each property to its constructor parameter, and the stored
        /// KedZlaData goes in as leave. Build can be called more than once and creates a new KedZla
        /// each time from the same stored parts.
        /// </summary>
        public Model.Documents.KedZla Build()
        {
            return new Model.Documents.KedZla(insuredPayerId: InsuredPayerIdentifier,
                                documentId: DocumentId,
                                patient: Patient,
                                leave: KedZlaData,
                                payer: Payer,
                                physician: Physician,
                                subject: Subject,
                                info: AdditionalInfo);
        }
    }
}
