/*
 * Builds a KedZlaTemplate from a KedZla. The payer becomes a one-element array holding a
 * ZusPayerDto with no name, or null when the identifier cannot be mapped.
 */
using FENLEVIA.Valsatra.Model;
using FENLEVIA.Valsatra.Model.Documents;

namespace FENLEVIA.Valsatra.Conversion
{
    public class KedZlaToKedZlaTemplateConverter
    {
        public KedZlaTemplate Get(KedZla zla)
        {
            if (zla == null)
                return null;

            var payers = new[] { new KedPayerIdentifierToZusPayerDtoConverter().Convert(null, zla.Payer.PayerId) };
            return new KedZlaTemplate(zla.Patient, zla.Leave, payers, zla.Physician, zla.Subject, zla.AdditionalInfo);
        }
    }
}
