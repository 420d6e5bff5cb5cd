/*
 * Builds a new KedZlaTemplate for issuing a document from a flat suggestion, the physician's
 * details and the selected workplace. Patient, address, caretaker and payers come from the
 * suggestion, and the physician's identity comes from the details. The medical entity comes from
 * the physician's workplace that matches the selected one. Leave data starts as a period beginning
 * today with no end, and codes, recommendation and hospitalization are left null.
 */
using System.Linq;
using FENLEVIA.Valsatra.Model;
using FENLEVIA.Valsatra.Model.Common;
using FENLEVIA.Valsatra.Model.Documents;
using FENLEVIA.Valsatra.Model.Documents.DocumentEntities;
using FENLEVIA.Valsatra.Model.Enums;

namespace FENLEVIA.Valsatra.Conversion
{
    public class ZlaFlatSuggestionDtoToKedZlaTemplateConverter
    {
        public KedZlaTemplate ConvertToIssuingTemplate(ZlaFlatSuggestionDto obj,
            ZlaPhysicianDetailsDto physicianDto, ZusWorkplaceDto workplace, bool isPhysiatrist)
        {
            KedAddress patientAddress = new KedAddress(
                postalCode: obj?.Address?.PostalCode,
                city: obj?.Address?.City,
                street: obj?.Address?.Street,
                houseNo: obj?.Address?.HouseNo,
                flatNo: obj?.Address?.FlatNo
            );

            // Passport and birth date are kept only when Pesel is empty, so a patient with both a
            // Pesel and a passport gets the Pesel alone.
            KedPatient patient = new KedPatient(
                pesel: obj?.Patient?.Pesel,
                passport: string.IsNullOrEmpty(obj?.Patient?.Pesel) ? obj?.Patient?.Passport : null,
                givenName: obj?.Patient?.GivenName,
                familyName: obj?.Patient?.FamilyName,
                insuredIn: InsuranceProvider.Zus,
                birthDate: string.IsNullOrEmpty(obj?.Patient?.Pesel) ? obj?.Patient?.Birthdate : null,
                address: patientAddress
            );

            // When a caree is present, the caretaker is recorded with RelativityDegree.Child and
            // the caree's birth date.
            KedCaretaker careTaker = obj?.Caree == null
                ? null
                : new KedCaretaker(
                    RelativityDegree.Child,
                    obj.Caree.Birthdate
                );

            KedZlaData data = new KedZlaData(
                leavePeriod: new ZusDatePeriod(new ZusDate(System.DateTime.Today), null),
                hospitalizationPeriod: null,
                stationaryZozStay: false,
                recommendation: null,
                codes: null,
                icd10Code: null,
                caretaker: careTaker
            );

            // The first workplace for which IsSameAs reports a match with the selected one
            // supplies the medical entity. With no match, the subject's name, Nip and address
            // fields stay null.
            ZlaPhysicianWorkplace currentWorkplaceDescription = physicianDto?.Workplaces
                .FirstOrDefault(w => w.IsSameAs(workplace));

            KedPhysician physician = new KedPhysician(
                npwz: physicianDto?.Physician?.Npwz,
                givenName: physicianDto?.Physician?.GivenName,
                familyName: physicianDto?.Physician?.FamilyName,
                isPsychiatrist: isPhysiatrist);

            KedAddress medicalEntityAddress = new KedAddress(
                postalCode: currentWorkplaceDescription?.Address?.PostalCode,
                city: currentWorkplaceDescription?.Address?.City,
                street: currentWorkplaceDescription?.Address?.Street,
                houseNo: currentWorkplaceDescription?.Address?.HouseNo,
                flatNo: currentWorkplaceDescription?.Address?.FlatNo
            );

            KedMedicalSubject subject = new KedMedicalSubject(
                shortName: currentWorkplaceDescription?.Name,
                nip: currentWorkplaceDescription?.Nip,
                address: medicalEntityAddress
            );

            // Only the creation time is set, to the current local time; GetGenerationMetadata
            // later takes its date as the issue date.
            KedAdditionalInformation additionalInformation =
                new KedAdditionalInformation(
                    System.DateTime.Now,
                    null,
                    null,
                    null,
                    null,
                    null,
                    null);

            return new KedZlaTemplate(
                patient: patient,
                leave: data,
                payers: obj?.Payers,
                physician: physician,
                subject: subject,
                info: additionalInformation);
        }
    }
}
