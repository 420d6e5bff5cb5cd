/*
 * Defines two read-only suggestion shapes. The flat one holds a single patient, an address, a
 * Caree family member and payers. The compound one holds an insured person with a list of family
 * members and payers.
 */
namespace FENLEVIA.Valsatra.Model
{
    public class ZlaFlatSuggestionDto
    {
        public ZlaPatientDto Patient { get; }
        public ZlaAddressDto Address { get; }
        public ZlaFamilyMemberDto Caree { get; }
        public ZusPayerDto[] Payers { get; }

        public ZlaFlatSuggestionDto(
            ZlaPatientDto patient,
            ZlaAddressDto address,
            ZlaFamilyMemberDto caree,
            ZusPayerDto[] payers)
        {
            Patient = patient;
            Address = address;
            Payers = payers;
            Caree = caree;
        }
    }

    /// <summary>
    /// Values are assigned once in the constructor, and the arrays are stored as passed rather than
    /// copied.
    /// </summary>
    public class ZlaCompoundPatientSuggestionDto
    {
        public ZusInsuredPersonDto Person { get; }
        public ZlaFamilyMemberDto[] FamilyMembers { get; }
        public ZusPayerDto[] Payers { get; }

        public ZlaCompoundPatientSuggestionDto(
            ZusInsuredPersonDto person,
            ZlaFamilyMemberDto[] familyMembers,
            ZusPayerDto[] payers)
        {
            Person = person;
            FamilyMembers = familyMembers;
            Payers = payers;
        }
    }
}
