/*
 * Maps a KedPayerIdentifier onto a ZusPayerDto by its kind. The identifier value fills the second,
 * third or fourth constructor argument for Nip, Pesel or Passport, and the other two are null; the
 * name and the flag pass through unchanged.
 */
using FENLEVIA.Valsatra.Model;
using FENLEVIA.Valsatra.Model.Documents.DocumentEntities;

namespace FENLEVIA.Valsatra.Conversion
{
    public class KedPayerIdentifierToZusPayerDtoConverter
    {
        public ZusPayerDto Convert(string name, KedPayerIdentifier payerId, bool? dontSentPayorInformation = null)
        {
            if (payerId == null || payerId.Kind == null)
                return null;

            switch (payerId.Kind)
            {
                case PayerIdentifierKind.Nip:
                    return new ZusPayerDto(name, payerId.IdentifierValue, null, null, dontSentPayorInformation);
                case PayerIdentifierKind.Pesel:
                    return new ZusPayerDto(name, null, payerId.IdentifierValue, null, dontSentPayorInformation);
                case PayerIdentifierKind.Passport:
                    return new ZusPayerDto(name, null, null, payerId.IdentifierValue, dontSentPayorInformation);
            }

            // Any other kind value also yields null, the same as a missing identifier.
            return null;
        }
    }
}
