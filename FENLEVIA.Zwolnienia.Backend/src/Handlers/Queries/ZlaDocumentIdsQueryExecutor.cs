/*
 * Requests query.Count document ids from the insurer's documents-ids API over the ZLA session and
 * returns them as strings.
 */
using FENLEVIA.Valsatra;
using FENLEVIA.Valsatra.Session;
using FENLEVIA.Zwolnienia.API.Queries;
using FENLEVIA.Zwolnienia.Backend.Infrastructure;

namespace FENLEVIA.Zwolnienia.Backend.Handlers.Queries
{
    public class ZlaDocumentIdsQueryExecutor : GenericZlaSessionAwareQueryExecutor<ZlaDocumentIdsQuery, string[]>
    {
        public ZlaDocumentIdsQueryExecutor(ZlaDocumentIdsQuery query, IZlaSession zlaSession)
            : base(query, zlaSession)
        {
        }

        protected override string[] OnExecuting(ZlaDocumentIdsQuery query)
        {
            // Count is passed on as is, with no local check on zero or negative values.
            return new DocumentsIdsApi(_zlaSession).GetDocumentIds(query.Count);
        }
    }
}
