/*
 * Turns a payer DTO into a KedPayer using the first non-empty identifier in the order Nip, Pesel,
 * Passport. A DTO with a Pesel and a Passport but no Nip gives a Pesel payer.
 */
using FENLEVIA.Valsatra.Model;
using FENLEVIA.Valsatra.Model.Documents.DocumentEntities;

namespace FENLEVIA.Valsatra.Conversion
{
    public class ZusPayerDtoToKedPayerConverter
    {
        public KedPayer Convert(ZusPayerDto payer)
        {
            if (payer == null)
            {
                return null;
            }

            if (!string.IsNullOrEmpty(payer.Nip))
            {
                return new KedPayer(PayerIdentifierKind.Nip, payer.Nip);
            }

            if (!string.IsNullOrEmpty(payer.Pesel))
            {
                return new KedPayer(PayerIdentifierKind.Pesel, payer.Pesel);
            }

            if (!string.IsNullOrEmpty(payer.Passport))
            {
                return new KedPayer(PayerIdentifierKind.Passport, payer.Passport);
            }

            // With no identifier, a KedPayer with a null kind and a null value is returned, unlike
            // the null result for a null DTO.
            return new KedPayer(null, null);
        }
    }
}
