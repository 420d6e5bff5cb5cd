/*
 * Records whether the service permits electronizing a certificate, identifying that certificate as
 * an original document by its series and number.
 */
using FENLEVIA.Valsatra.GeneratedProxies._2019_09_20;
using FENLEVIA.Valsatra.Model.Documents.DocumentEntities;

namespace FENLEVIA.Valsatra.Model
{
    public class ZusElectronizationPossibilityDto
    {
        public bool CanElectronize { get; private set; }
        public KedZlaIdentifier DocumentId { get; private set; }

        public ZusElectronizationPossibilityDto(docTypeRef_WeryfikacjaAkcjiZla p)
        {
            DocumentId = new KedZlaIdentifier(p.SeriaNumerZla.Seria, p.SeriaNumerZla.Numer, ZusZlaDocumentType.Original);
            // A missing or empty action value means false; other text goes to bool.Parse, which
            // throws FormatException unless it reads "True" or "False".
            CanElectronize = !string.IsNullOrEmpty(p.DopuszczalnaAkcja) && bool.Parse(p.DopuszczalnaAkcja);
        }
    }
}
