/*
 * Reads the proxy settings by sending a parameterless ZusProxySettingsQuery through the query
 * gateway and returning the ZusProxySettingsDto unchanged, querying again on every call.
 */
using FENLEVIA.Zwolnienia.API.Cqrs;
using FENLEVIA.Zwolnienia.API.Model;
using FENLEVIA.Zwolnienia.API.Queries;

namespace FENLEVIA.Zwolnienia.Client.Infrastructure.Business.Providers
{
    public class ZusProxySettingsProvider : IZusProxySettingsProvider
    {
        private readonly IQueryGateway _queryGateway;

        public ZusProxySettingsProvider(IQueryGateway queryGateway)
        {
            _queryGateway = queryGateway;
        }

        public ZusProxySettingsDto Get()
        {
            return _queryGateway.Get<ZusProxySettingsQuery, ZusProxySettingsDto>(new ZusProxySettingsQuery());
        }
    }
}
