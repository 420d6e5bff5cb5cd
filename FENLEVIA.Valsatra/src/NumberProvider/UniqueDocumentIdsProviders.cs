/*
 * Two sources of document ids behind the same interface. One counts up from one locally; the other
 * asks the service for ids through the session.
 */
using System;
using System.Linq;

namespace FENLEVIA.Valsatra.NumberProvider
{
    public class MockUniqueDocumentIdsProvider : Interfaces.IUniqueDocumentIdsProvider
    {
        public string[] Get(int count)
        {
            // For count 3 it returns "1", "2", "3", and every call starts again from "1".
            return Enumerable.Range(1, count).Select(i => i.ToString()).ToArray();
        }
    }

    public class ZlaUniqueDocumentIdsProvider : Interfaces.IUniqueDocumentIdsProvider
    {
        readonly DocumentsIdsApi _idsApi;

        public ZlaUniqueDocumentIdsProvider(Session.IZlaSession session)
        {
            _idsApi = new DocumentsIdsApi(session);
        }

        public string[] Get(int count)
        {
            return _idsApi.GetDocumentIds(count);
        }
    }
}
