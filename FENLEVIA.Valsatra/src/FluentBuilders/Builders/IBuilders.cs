/*
 * Declares fluent builders for four document kinds. Each setter returns the builder's own
 * interface so calls chain, and Build ends the chain with the finished document. The ZLA and ZLA
 * pair builders have the same setters and differ only in what Build returns. The AZLA and UZLA
 * builders add overloads that take plain strings in place of a ready entity.
 */
using FENLEVIA.Valsatra.Model.Documents;
using FENLEVIA.Valsatra.Model.Documents.DocumentEntities;

namespace FENLEVIA.Valsatra.FluentBuilders.Builders
{
    public interface IZusZlaBuilder
    {
        IZusZlaBuilder Containing(KedZlaData data);
        IZusZlaBuilder ForPatient(KedPatient patient);
        IZusZlaBuilder ByPhysician(KedPhysician physician);
        IZusZlaBuilder BySubject(KedMedicalSubject subject);
        IZusZlaBuilder ForPayer(KedPayer payer);
        IZusZlaBuilder WithInsuredPayerIdentifier(KedInsuredPayerIdentifier identifier);
        IZusZlaBuilder WithAdditionalInformation(KedAdditionalInformation info);
        KedZla Build();
    }

    public interface IZusZlaPairBuilder
    {
        IZusZlaPairBuilder Containing(KedZlaData data);
        IZusZlaPairBuilder ForPatient(KedPatient patient);
        IZusZlaPairBuilder ByPhysician(KedPhysician physician);
        IZusZlaPairBuilder BySubject(KedMedicalSubject subject);
        IZusZlaPairBuilder ForPayer(KedPayer payer);
        IZusZlaPairBuilder WithInsuredPayerIdentifier(KedInsuredPayerIdentifier identifier);
        IZusZlaPairBuilder WithAdditionalInformation(KedAdditionalInformation info);
        KedZlaPair Build();
    }

    public interface IZusAzlaBuilder
    {
        IZusAzlaBuilder WithInsuredPayerIdentifier(KedInsuredPayerIdentifier identifier);
        /// <summary>
        /// Takes the physician's number and names as strings instead of a KedPhysician.
        /// </summary>
        IZusAzlaBuilder ByPhysician(string npwz, string givenName, string familyName);
        IZusAzlaBuilder ByPhysician(KedPhysician physician);
        IZusAzlaBuilder Canceling(string code, string cancelationReason);
        IZusAzlaBuilder Canceling(KedCancelation cancelation);
        KedAzla Build();
    }

    public interface IZusUzlaBuilder
    {
        IZusUzlaBuilder ByPhysician(string npwz, string givenName, string familyName);
        IZusUzlaBuilder ByPhysician(KedPhysician physician);
        /// <summary>
        /// Names one document to cancel by its series and number.
        /// </summary>
        IZusUzlaBuilder ToCancel(string series, string number);
        /// <summary>
        /// Takes several document identifiers at once through params.
        /// </summary>
        IZusUzlaBuilder ToCancel(params KedZlaIdentifier[] toCancel);
        /// <summary>
        /// Only the code is required; cancelationReason defaults to null.
        /// </summary>
        IZusUzlaBuilder Canceling(string code, string cancelationReason = null);
        IZusUzlaBuilder Canceling(KedCancelation cancelation);
        IZusUzlaBuilder WithInsuredPayerIdentifier(KedInsuredPayerIdentifier identifier);
        KedUzla Build();
    }
}
