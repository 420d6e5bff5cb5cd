/*
 * Fetches the UPP for a document identified by series and number: the document kind is mapped to
 * the API's form, the session-bound proxy is called, and its response and UPP go through the base
 * class's handling.
 */
using FENLEVIA.Valsatra.Api;
using FENLEVIA.Valsatra.GeneratedProxies._2019_09_20;
using FENLEVIA.Valsatra.Model;
using FENLEVIA.Valsatra.Model.Enums;
using FENLEVIA.Valsatra.Session;

namespace FENLEVIA.Valsatra
{
    public class UppProviderApi : BaseValsatraSessionAwareApi
    {
        public UppProviderApi(IZlaSession session, bool assureSession = true) : base(session, assureSession) { }

        public string GetUpp(ZlaIdDto zlaId, DocumentKind documentKind)
        {
            var docKind = documentKind.ToValsatraApi();
            // A null zlaId yields null series and number instead of throwing.
            var docId = new docTypeRef_SeriaNumerZla { Seria = zlaId?.Serie, Numer = zlaId?.Number };

            // Must start assigned, since the compiler cannot tell whether the lambda below ran
            // before it is read.
            docTypeRef_UPP uppResult = null;
            
            var resp = InvokeProxy(proxy => proxy.pobierzUppDlaDokumentu(SessionId, docKind, docId, out uppResult));
            
            return HandleResponse(uppResult?.UPP, resp);

        }
    }
}
