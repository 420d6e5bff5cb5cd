/*
 * Serialises a KedZla to XML, optionally signs it through the injected provider, and wraps it in a
 * ZusKedu of DocumentType.Zla that carries the document's Id.
 */
using FENLEVIA.Valsatra.Interfaces;
using FENLEVIA.Valsatra.Model.Common;
using FENLEVIA.Valsatra.Model.Documents;
using FENLEVIA.Valsatra.Serialization;

namespace FENLEVIA.Valsatra.Conversion
{
    using FENLEVIA.Valsatra.Model.Enums;

    public class KedZlaToKeduDocumentConverter
    {
        readonly ISignatureProvider _signatureProvider;
        readonly KedZlaXmlSerializer _xmlSerializer = new KedZlaXmlSerializer();

        public KedZlaToKeduDocumentConverter(ISignatureProvider signatureProvider)
        {
            _signatureProvider = signatureProvider;
        }

        public ZusKedu Convert(KedZla zla, bool sing = true)
        {
            // For a document without an Id, AttachId("1") is called on the caller's own instance
            // before the document is serialised and its Id is read for the ZusKedu.
            if (zla.Id == null)
            {
                zla.AttachId("1");
            }

            string xml = _xmlSerializer.ToXmlString(zla);
            if (sing)
            {
                xml = _signatureProvider.Sign(xml);
            }
            return new ZusKedu(xml, DocumentType.Zla, zla.Id);
        }
    }
}
