/*
 * Serialises a KedAzla to XML, optionally signs that text through the injected signature provider,
 * and wraps the result in a ZusKedu tagged as DocumentType.AZla under the source document's Id.
 */
using FENLEVIA.Valsatra.Interfaces;
using FENLEVIA.Valsatra.Model.Common;
using FENLEVIA.Valsatra.Model.Documents;
using FENLEVIA.Valsatra.Model.Enums;
using FENLEVIA.Valsatra.Serialization;

namespace FENLEVIA.Valsatra.Conversion
{
    public class KedAZlaToKeduDocumentConverter
    {
        readonly ISignatureProvider _signatureProvider;
        readonly KedAzlaXmlSerializer _xmlSerializer = new KedAzlaXmlSerializer();

        public KedAZlaToKeduDocumentConverter(ISignatureProvider signatureProvider)
        {
            _signatureProvider = signatureProvider;
        }

        /// <summary>
        /// With sign set to false, the unsigned XML is stored in the ZusKedu as it is.
        /// </summary>
        public ZusKedu Convert(KedAzla azla, bool sign=true)
        {
            var xml = _xmlSerializer.ToXmlString(azla);
            if (sign)
            {
                xml = _signatureProvider.Sign(xml);
            }
            return new ZusKedu(xml, DocumentType.AZla, azla.Id);
        }
    }
}
