/*
 * Expands a ZLA template into packets using the template-to-collection converter. The work is done
 * locally, with no session and no insurer call.
 */
using System.Linq;
using FENLEVIA.Valsatra.Conversion;
using FENLEVIA.Valsatra.Model.Documents;
using FENLEVIA.Zwolnienia.API.Queries;
using FENLEVIA.Zwolnienia.Backend.Infrastructure;

namespace FENLEVIA.Zwolnienia.Backend.Handlers.Queries
{
    /// <summary>
    /// One packet per payer, each with its backward and current part.
    /// </summary>
    public class ZlaToIssueFromTemplateQueryExecutor : GenericQueryExecutor<ZlaToIssueFromTemplateQuery, KedZlaPacket[]>
    {
        public ZlaToIssueFromTemplateQueryExecutor(ZlaToIssueFromTemplateQuery query)
            : base(query)
        {
        }

        protected override KedZlaPacket[] OnExecuting(ZlaToIssueFromTemplateQuery query)
        {
            // ToArray materializes whatever sequence the converter returns, so the caller gets a
            // fixed array.
            return new KedZlaTemplateToKedZlaCollectionConverter().Get(query.Template).ToArray();
        }
    }
}
