/*
 * Converts a medical subject between the model and t_PWDZLA. Only the name and address are
 * written; the NIP is held elsewhere, so each Deserialize overload takes it separately, either
 * from p8 of a t_DIZLA or as a plain string.
 */
using FENLEVIA.Valsatra.Model.Documents.DocumentEntities;
using System;

namespace FENLEVIA.Valsatra.Serialization.Serializers
{
    internal class ZlaMedicalSubjectSerializer
    {
        /// <summary>
        /// The subject must not be null. Postal codes lose dashes and spaces, so "12-345" is
        /// written as "12345".
        /// </summary>
        internal t_PWDZLA Serialize(KedMedicalSubject subject)
        {
            return new t_PWDZLA
            {
                p1 = subject.ShortName,
                p2 = subject.Address?.PostalCode?.Replace("-", string.Empty)?.Replace(" ", string.Empty).Trim(),
                p3 = subject.Address?.City,
                p4 = subject.Address?.Street,
                p5 = subject.Address?.HouseNo,
                p6 = subject.Address?.FlatNo,
            };
        }

        internal KedMedicalSubject Deserialize(t_PWDZLA vI, t_DIZLA vIII)
        {
            // Address fields come back exactly as stored, so a postal code returns without its
            // dash.
            var address = new KedAddress(vI.p2, vI.p3, vI.p4, vI.p5, vI.p6);
            // A missing t_DIZLA block gives a null NIP rather than an error.
            var nip = vIII?.p8;

            return new KedMedicalSubject(
                vI.p1,
                nip,
                address
                );
        }

        internal KedMedicalSubject Deserialize(t_PWDZLA vI, string nip)
        {
            var address = new KedAddress(vI.p2, vI.p3, vI.p4, vI.p5, vI.p6);
            return new KedMedicalSubject(
                vI.p1,
                nip,
                address
                );
        }
    }
}
