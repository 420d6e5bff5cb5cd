/*
 * Takes a KedZlaTemplate and yields KedZlaPacket[], the array type PrepareZlasCommand accepts.
 */
using FENLEVIA.Valsatra.Model.Documents;

namespace FENLEVIA.Zwolnienia.API.Queries
{
    public class ZlaToIssueFromTemplateQuery : ICqrsQuery<KedZlaPacket[]>
    {
        public KedZlaTemplate Template { get; }

        public ZlaToIssueFromTemplateQuery(KedZlaTemplate template)
        {
            Template = template;
        }
    }
}
