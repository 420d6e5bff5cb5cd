/*
 * Returns the ZLAs connected to a given ZLA id by sending a ConnectedZlasQuery through the query
 * gateway; the array comes back as the gateway returns it, with no checks or changes here.
 */
using FENLEVIA.Valsatra.Model;
using FENLEVIA.Zwolnienia.API.Cqrs;
using FENLEVIA.Zwolnienia.API.Queries;

namespace FENLEVIA.Zwolnienia.Client.Infrastructure.Business.Providers
{
    public class ConnectedZlasProvider : IConnectedZlasProvider
    {
        private readonly IQueryGateway _queryGateway;

        public ConnectedZlasProvider(IQueryGateway queryGateway)
        {
            _queryGateway = queryGateway;
        }

        public ZusConnectedZlaDto[] Get(ZlaIdDto zlaId)
        {
            return _queryGateway.Get<ConnectedZlasQuery, ZusConnectedZlaDto[]>(new ConnectedZlasQuery(zlaId));
        }
    }
}
