/*
 * Sends KEDU documents for validation in the current session. Each document is converted by the
 * shared factory and sent with the session id and issue mode. The response is checked first for
 * session validity and then for its result code, and the validation result is wrapped in a DTO.
 */
using System.Linq;
using FENLEVIA.Valsatra.Api;
using FENLEVIA.Valsatra.Factories;
using FENLEVIA.Valsatra.GeneratedProxies._2019_09_20;
using FENLEVIA.Valsatra.Model;
using FENLEVIA.Valsatra.Model.Common;
using FENLEVIA.Valsatra.Model.Enums;
using FENLEVIA.Valsatra.Session;

namespace FENLEVIA.Valsatra
{
    public class ValidationApi : BaseValsatraSessionAwareApi
    {
        public ValidationApi(IZlaSession session) : base(session, true) { }

        private readonly ValsaTraApiDocumentFactory _documentFactory = new ValsaTraApiDocumentFactory();

        public ZusValidationResultDto Validate(IssueMode issueMode, ZusKedu document)
        {
            var kedu = _documentFactory.Create(document);

            docTypeRef_RezultatWalidacji validationResult = null;

            // A single document goes in the slot after the list, and the list is left null; the
            // array overload does the reverse.
            var response = InvokeProxy(p => p.walidujDokumenty(SessionId, issueMode.ToValsaTraApi(), null, kedu, out validationResult));

            CheckSessionValidity(response);

            // SuccessResultCode and "142" are both given as the codes the response is checked
            // against.
            CheckResponseResult(response, SuccessResultCode, "142");

            return new ZusValidationResultDto(validationResult);
        }

        public ZusValidationResultDto Validate(IssueMode issueMode, ZusKedu[] documents)
        {
            // Each document is converted in turn, so an empty array sends an empty list.
            var list = documents.Select(d => _documentFactory.Create(d)).ToArray();

            docTypeRef_RezultatWalidacji validationResult = null;

            var response = InvokeProxy(p => p.walidujDokumenty(SessionId, issueMode.ToValsaTraApi(), list, null, out validationResult));

            CheckSessionValidity(response);

            CheckResponseResult(response, SuccessResultCode, "142");

            return new ZusValidationResultDto(validationResult);
        }
    }
}
