/*
 * Serialises a KedZla to unsigned XML with KedZlaXmlSerializer, then hands that text and the given
 * reference number to ValsaTraApiDocumentFactory, which builds the API document.
 * KedZlaPairToValsatraApiConverter uses this for each side of a pair.
 */
using FENLEVIA.Valsatra.Factories;
using FENLEVIA.Valsatra.GeneratedProxies._2019_09_20;
using FENLEVIA.Valsatra.Model.Documents;
using FENLEVIA.Valsatra.Serialization;

namespace FENLEVIA.Valsatra.Conversion
{
    public class KedZlaToValsatraApiConverter
    {
        private readonly KedZlaXmlSerializer _zlaSerializer = new KedZlaXmlSerializer();
        private readonly ValsaTraApiDocumentFactory _documentFactory = new ValsaTraApiDocumentFactory();

        public docTypeRef_Dokument Convert(KedZla zla, string nrRef)
        {
            string xml = _zlaSerializer.ToXmlString(zla);
            return _documentFactory.Create(nrRef, xml);
        }
    }
}
