/*
 * Fluent builder that collects the parts of a KedAzla and passes them to its constructor in Build.
 * The document identifier is fixed at construction as an Original-type KedZlaIdentifier from the
 * given series and number. Every other part is set by a chained method that returns the same
 * instance. Any part not set reaches Build as null, and calling a setter twice keeps the last
 * value.
 */
using FENLEVIA.Valsatra.Model.Common;
using FENLEVIA.Valsatra.Model.Documents;
using FENLEVIA.Valsatra.Model.Documents.DocumentEntities;
using System;

namespace FENLEVIA.Valsatra.FluentBuilders.Builders
{
    public class ZusAzlaBuilder : IZusAzlaBuilder
    {
        public KedInsuredPayerIdentifier InsuredPayerIdentifier { get; private set; }

        public KedPhysician Physician { get; private set; }

        public KedZlaIdentifier DocumentId { get; private set; }

        public KedCancelation Cancelation { get; private set; }

        public ZusAzlaBuilder(string serie, string number)
        {
            DocumentId = new KedZlaIdentifier(serie, number, ZusZlaDocumentType.Original);
        }

        public IZusAzlaBuilder WithInsuredPayerIdentifier(KedInsuredPayerIdentifier identifier)
        {
            InsuredPayerIdentifier = identifier;
            return this;
        }

        public IZusAzlaBuilder ByPhysician(string npwz, string givenName, string familyName)
        {
            Physician = new KedPhysician(npwz, givenName, familyName);
            return this;
        }

        public IZusAzlaBuilder ByPhysician(KedPhysician physician)
        {
            Physician = physician;
            return this;
        }

        public IZusAzlaBuilder Canceling(string code, string cancelationReason)
        {
            // The cancellation date comes from the local clock at the moment Canceling is called,
            // not when Build runs.
            Cancelation = new KedCancelation(new KedCancelationReason(code, cancelationReason),
                                                 new ZusDate(DateTime.Now));
            return this;
        }

        public IZusAzlaBuilder Canceling(KedCancelation cancelation)
        {
            Cancelation = cancelation;

            return this;
        }

        public KedAzla Build()
        {
            return new KedAzla(InsuredPayerIdentifier, Physician, DocumentId, Cancelation);
        }
    }
}
