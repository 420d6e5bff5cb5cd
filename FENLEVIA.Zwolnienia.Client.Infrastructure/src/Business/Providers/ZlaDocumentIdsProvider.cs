/*
 * Requests count ZLA document ids by sending a ZlaDocumentIdsQuery through the query gateway;
 * count is not checked here, so zero or negative values go into the query as given.
 */
using FENLEVIA.Zwolnienia.API.Cqrs;
using FENLEVIA.Zwolnienia.API.Queries;

namespace FENLEVIA.Zwolnienia.Client.Infrastructure.Business.Providers
{
    public class ZlaDocumentIdsProvider : IZlaDocumentIdsProvider
    {
        private readonly IQueryGateway _queryGateway;

        public ZlaDocumentIdsProvider(IQueryGateway queryGateway)
        {
            _queryGateway = queryGateway;
        }

        public string[] Get(int count)
        {
            return _queryGateway.Get<ZlaDocumentIdsQuery, string[]>(new ZlaDocumentIdsQuery(count));
        }
    }
}
