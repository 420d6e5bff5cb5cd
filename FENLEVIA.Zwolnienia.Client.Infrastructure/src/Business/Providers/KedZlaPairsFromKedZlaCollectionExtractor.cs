/*
 * Turns a KedZlaCollection into KedZlaPair items to issue by sending a
 * ZlaPairsToIssueFromZlasCollectionQuery through the query gateway.
 */
using FENLEVIA.Valsatra.Model.Documents;
using FENLEVIA.Zwolnienia.API.Cqrs;
using FENLEVIA.Zwolnienia.API.Queries;

namespace FENLEVIA.Zwolnienia.Client.Infrastructure.Business.Providers
{
    public class KedZlaPairsFromKedZlaCollectionExtractor : IKedZlaPairsFromKedZlaCollectionExtractor
    {
        private readonly IQueryGateway _queryGateway;

        public KedZlaPairsFromKedZlaCollectionExtractor(IQueryGateway queryGateway)
        {
            _queryGateway = queryGateway;
        }

        /// <summary>
        /// The backward reason is optional; when omitted, null goes into the query.
        /// </summary>
        public KedZlaPair[] Extract(KedZlaCollection collection, string backwardReason = null)
        {
            return _queryGateway.Get<ZlaPairsToIssueFromZlasCollectionQuery, KedZlaPair[]>(new ZlaPairsToIssueFromZlasCollectionQuery(collection, backwardReason));
        }
    }
}
