/*
 * Fluent builder for a KedUzla. Chained setters store the physician, cancellation, insured payer
 * identifier and the identifiers to cancel, and Build passes them to the KedUzla constructor, with
 * null for any part not set. Unlike the AZLA builder, it takes no document identifier of its own.
 */
using FENLEVIA.Valsatra.Model.Common;
using FENLEVIA.Valsatra.Model.Documents;
using FENLEVIA.Valsatra.Model.Documents.DocumentEntities;
using System;

namespace FENLEVIA.Valsatra.FluentBuilders.Builders
{
    public class ZusUzlaBuilder : IZusUzlaBuilder
    {
        public KedPhysician Physician { get; private set; }

        public KedCancelation Cancelation { get; private set; }

        public KedInsuredPayerIdentifier InsuredPayerIdentifier { get; private set; }

        public KedZlaIdentifier[] ZlaToCancel { get; private set; }

        public IZusUzlaBuilder ByPhysician(string npwz, string givenName, string familyName)
        {
            Physician = new KedPhysician(npwz, givenName, familyName);
            return this;
        }

        public IZusUzlaBuilder ByPhysician(KedPhysician physician)
        {
            Physician = physician;
            return this;
        }

        /// <summary>
        /// Wraps one series and number as an Original-type identifier, and replaces any list set
        /// before rather than adding to it.
        /// </summary>
        public IZusUzlaBuilder ToCancel(string series, string number)
        {
            return ToCancel(new KedZlaIdentifier(series, number, ZusZlaDocumentType.Original));
        }

        public IZusUzlaBuilder ToCancel(params KedZlaIdentifier[] toCancel)
        {
            // The params array is stored as passed, so a later ToCancel call discards earlier
            // entries. Calling it with no arguments leaves an empty array.
            ZlaToCancel = toCancel;
            return this;
        }

        public IZusUzlaBuilder Canceling(string code, string cancelationReason = null)
        {
            // The date comes from the local clock when Canceling runs, and the reason text may
            // stay null.
            Cancelation = new KedCancelation(new KedCancelationReason(code, cancelationReason),
                                                 new ZusDate(DateTime.Now));
            return this;
        }

        public IZusUzlaBuilder Canceling(KedCancelation cancelation)
        {
            Cancelation = cancelation;

            return this;
        }

        public IZusUzlaBuilder WithInsuredPayerIdentifier(KedInsuredPayerIdentifier identifier)
        {
            InsuredPayerIdentifier = identifier;
            return this;
        }

        public KedUzla Build()
        {
            return new KedUzla(InsuredPayerIdentifier, Physician, Cancelation, ZlaToCancel);
        }
    }
}
