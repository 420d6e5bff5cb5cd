/*
 * Wraps a KEDU XML string and a reference number into the generated proxy type
 * docTypeRef_Dokument, either as given or after passing the XML through an ISignatureProvider. The
 * ZusKedu overloads take Id as the reference number and XmlContent as the content, then forward to
 * the string overloads.
 */
using FENLEVIA.Valsatra.GeneratedProxies._2019_09_20;
using FENLEVIA.Valsatra.Interfaces;
using FENLEVIA.Valsatra.Model.Common;

namespace FENLEVIA.Valsatra.Factories
{
    public class ValsaTraApiDocumentFactory
    {
        public docTypeRef_Dokument CreateWithSignature(ZusKedu kedu, ISignatureProvider signatureProvider)
        {
            return CreateWithSignature(kedu.Id, kedu.XmlContent, signatureProvider);
        }

        public docTypeRef_Dokument CreateWithSignature(string nrRef, string xmlString, ISignatureProvider signatureProvider)
        {
            // The signed output replaces the XML as KeduContent, and the unsigned string is not
            // kept in the document.
            var signedContent = signatureProvider.Sign(xmlString);

            return new docTypeRef_Dokument
            {
                KEDU = new docTypeRef_KEDU { KeduContent = signedContent },
                NrRef = nrRef
            };
        }

        public docTypeRef_Dokument Create(ZusKedu kedu)
        {
            return Create(kedu.Id, kedu.XmlContent);
        }

        public docTypeRef_Dokument Create(string nrRef, string xmlString)
        {
            return new docTypeRef_Dokument { KEDU = new docTypeRef_KEDU { KeduContent = xmlString }, NrRef = nrRef };
        }
    }
}
