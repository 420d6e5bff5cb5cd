/*
 * Flattens one compound patient suggestion into an array of flat suggestions, one for each pairing
 * of address and family-member slot. Extract materializes the lazy sequence built by
 * YieldFlatSuggestions. That method first builds a patient from the identity numbers of the
 * insured person and the name and birth date of the compound person. It then expands over the
 * addresses, and YieldFlatSuggestionsForAddress expands each address over the family members.
 * Every entry carries the same payers array.
 */
using System.Collections.Generic;
using System.Linq;
using FENLEVIA.Valsatra.Model;
using FENLEVIA.Valsatra.Model.Common;

namespace FENLEVIA.Valsatra.Infrastructure
{
    public class ZlaFlatSuggestionExtractor : IZlaFlatSuggestionExtractor
    {
        public ZlaFlatSuggestionDto[] Extract(ZlaCompoundPatientSuggestionDto compound, ZusInsuredPerson personId)
        {
            return YieldFlatSuggestions(compound, personId).ToArray();
        }

        private IEnumerable<ZlaFlatSuggestionDto> YieldFlatSuggestions(ZlaCompoundPatientSuggestionDto compound, ZusInsuredPerson personId)
        {
            // A missing compound, compound person or personId gives an empty result instead of
            // throwing.
            if (compound?.Person == null || personId == null)
            {
                return Enumerable.Empty<ZlaFlatSuggestionDto>();
            }

            var patient = new ZlaPatientDto(
                personId.Pesel,
                personId.Passport,
                compound.Person.GivenName,
                compound.Person.FamilyName,
                compound.Person.BirthDate);

            var familyMembers = compound.FamilyMembers;
            var payers = compound.Payers;
            var addresses = compound.Person.Address;

            // A null or empty address list falls back to a single null address, so the patient
            // still yields suggestions.
            if (addresses == null || !addresses.Any())
            {
                return YieldFlatSuggestionsForAddress(patient, null, payers, familyMembers);
            }

            // For example, 2 addresses and 3 family members give 2 × (1 + 3) = 8 entries.
            return addresses.SelectMany(address => YieldFlatSuggestionsForAddress(patient, address, payers, familyMembers));
        }

        private IEnumerable<ZlaFlatSuggestionDto> YieldFlatSuggestionsForAddress(
            ZlaPatientDto patient,
            ZlaAddressDto address,
            ZusPayerDto[] payers,
            ZlaFamilyMemberDto[] familyMembers)
        {
            // The patient-only entry, with a null family member, always comes first for each
            // address.
            var patientOnly = new[] { new ZlaFlatSuggestionDto(patient, address, null, payers) };

            if (familyMembers == null || !familyMembers.Any())
            {
                return patientOnly;
            }

            var withFamilyMembers = familyMembers.Select(member => new ZlaFlatSuggestionDto(patient, address, member, payers));

            return patientOnly.Concat(withFamilyMembers);
        }
    }
}
