/*
 * Copies one validation message from the proxy: referenced ids, level, error code, description and
 * location.
 */
using FENLEVIA.Valsatra.GeneratedProxies._2019_09_20;
using FENLEVIA.Valsatra.Model.Enums;

namespace FENLEVIA.Valsatra.Model
{
    public class ZusValidationResultEntryDto
    {
        public string[] RelatedIds { get; private set; }
        public ValidationResultEntryLevel Level { get; private set; }
        public string ErrorCode { get; private set; }
        public string ErrorDescription { get; private set; }
        public string Site { get; private set; }

        public ZusValidationResultEntryDto(docTypeRef_BladWalidacji w)
        {
            RelatedIds = w.NrRef;
            // The proxy's message kind is converted to the local level through the ToLocalApi
            // extension.
            Level = w.Rodzaj.ToLocalApi();
            ErrorCode = w.KodBledu;
            ErrorDescription = w.OpisBledu;
            Site = w.Lokalizacja;
        }
    }
}
