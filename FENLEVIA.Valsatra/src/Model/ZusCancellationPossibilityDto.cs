/*
 * Records whether the service permits cancelling a certificate, identifying that certificate as an
 * original document by its series and number.
 */
using FENLEVIA.Valsatra.GeneratedProxies._2019_09_20;
using FENLEVIA.Valsatra.Model.Documents.DocumentEntities;

namespace FENLEVIA.Valsatra.Model
{
    public class ZusCancellationPossibilityDto
    {
        public bool CanCancel { get; private set; }
        public KedZlaIdentifier DocumentId { get; private set; }

        public ZusCancellationPossibilityDto(docTypeRef_WeryfikacjaAkcjiZla p)
        {
            DocumentId = new KedZlaIdentifier(p.SeriaNumerZla.Seria, p.SeriaNumerZla.Numer, ZusZlaDocumentType.Original);
            // A missing or empty action value counts as false; other text goes to bool.Parse,
            // which accepts "True" or "False" in any case and throws FormatException for anything
            // else.
            CanCancel = !string.IsNullOrEmpty(p.DopuszczalnaAkcja) && bool.Parse(p.DopuszczalnaAkcja);
        }
    }
}
