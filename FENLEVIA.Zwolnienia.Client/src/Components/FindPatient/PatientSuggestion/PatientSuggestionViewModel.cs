/*
 * Wraps one flattened suggestion DTO and exposes its patient, address, caree and payers as
 * read-only properties. Every accessor tolerates a null Dto, returning null, or false for
 * HasCaree.
 */
using FENLEVIA.Valsatra.Model;
using FENLEVIA.WPF.Components.Base;

namespace FENLEVIA.Zwolnienia.Client.Components.FindPatient.PatientSuggestion
{
    public class PatientSuggestionViewModel : ViewModelBase
    {
        public ZlaFlatSuggestionDto Dto { get; }

        public ZlaPatientDto Patient => Dto?.Patient;
        public ZlaAddressDto Address => Dto?.Address;
        public ZlaFamilyMemberDto Caree => Dto?.Caree;
        public ZusPayerDto[] Payers => Dto?.Payers;
        /// <summary>
        /// A caree is present only when the DTO carries a non-null Caree.
        /// </summary>
        public bool HasCaree => Dto?.Caree != null;
        
        public PatientSuggestionViewModel(
            BaseInjectionParameters p,
            ZlaFlatSuggestionDto dto)
            : base(p)
        {
            Dto = dto;
        }
    }
}
