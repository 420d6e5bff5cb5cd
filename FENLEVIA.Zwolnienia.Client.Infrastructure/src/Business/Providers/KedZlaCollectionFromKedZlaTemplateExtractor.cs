/*
 * Builds the KedZlaPacket array to issue from a KedZlaTemplate by sending a
 * ZlaToIssueFromTemplateQuery through the query gateway; the template is passed as given and the
 * result returned unchanged.
 */
using FENLEVIA.Valsatra.Model.Documents;
using FENLEVIA.Zwolnienia.API.Cqrs;
using FENLEVIA.Zwolnienia.API.Queries;

namespace FENLEVIA.Zwolnienia.Client.Infrastructure.Business.Providers
{
    public class KedZlaCollectionFromKedZlaTemplateExtractor : IKedZlaCollectionFromKedZlaTemplateExtractor
    {
        private readonly IQueryGateway _queryGateway;

        public KedZlaCollectionFromKedZlaTemplateExtractor(IQueryGateway queryGateway)
        {
            _queryGateway = queryGateway;
        }

        public KedZlaPacket[] Extract(KedZlaTemplate template)
        {
            return _queryGateway.Get<ZlaToIssueFromTemplateQuery, KedZlaPacket[]>(new ZlaToIssueFromTemplateQuery(template));
        }
    }
}
