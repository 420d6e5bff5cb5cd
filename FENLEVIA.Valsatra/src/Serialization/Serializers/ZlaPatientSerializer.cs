/*
 * Converts patient data and patient addresses between the model and t_DIUZLA and t_DAUZLA. These
 * are separate elements: the address is serialized on its own and then passed into the patient
 * Deserialize so that it can be attached. Blank PESEL and passport values are written as null, and
 * the birth date is guarded by p6Specified.
 */
using FENLEVIA.Valsatra.Model.Documents.DocumentEntities;

namespace FENLEVIA.Valsatra.Serialization.Serializers
{
    internal class ZlaPatientSerializer
    {
        /// <summary>
        /// Null input returns null. Whitespace-only PESEL or passport values become null so that an
        /// empty value is not written; names pass through unchanged.
        /// </summary>
        internal t_DIUZLA Serialize(KedPatient patient)
        {
            if (patient == null)
                return null;

            return new t_DIUZLA
            {
                p1 = string.IsNullOrWhiteSpace(patient.Pesel) ? null : patient.Pesel,
                p2 = patient.GivenName,
                p3 = patient.FamilyName,
                p4 = patient.InsuredIn.ToValsatraApi(),
                p5 = string.IsNullOrWhiteSpace(patient.Passport) ? null : patient.Passport,
                p6Specified = patient.BirthDate != null,
                p6 = patient.BirthDate?.Date ?? default(System.DateTime)
            };
        }

        internal KedPatient Deserialize(t_DIUZLA patient, KedAddress address)
        {
            if (patient == null)
                return null;

            // The birth date is null when p6Specified is false, matching a write where BirthDate
            // was null.
            var birhtDate = patient.p6Specified ? new Model.Common.ZusDate(patient.p6) : null;
            // The constructor order differs from the field numbers: PESEL p1, passport p5, then
            // given name p2 and family name p3.
            return new KedPatient(
                patient.p1,
                patient.p5,
                patient.p2,
                patient.p3,
                patient.p4.ToLocalApi(),
                birhtDate,
                address
                );
        }

        internal t_DAUZLA Serialize(KedAddress address)
        {
            if (address == null)
                return null;

            // The postal code is stripped of dashes and spaces, so "12-345" becomes "12345".
            return new t_DAUZLA
            {
                p1 = address.PostalCode?.Replace("-", string.Empty)?.Replace(" ", string.Empty).Trim(),
                p2 = address.City,
                p3 = address.Street,
                p4 = address.HouseNo,
                p5 = address.FlatNo
            };
        }

        internal KedAddress Deserialize(t_DAUZLA iii)
        {
            if (iii == null)
                return null;

            return new KedAddress(
                iii.p1,
                iii.p2,
                iii.p3,
                iii.p4,
                iii.p5);
        }
    }
}
