/*
 * Gets the UPP string for a ZLA id and document kind by sending an UppQuery through the query
 * gateway and returning the string unchanged.
 */
using FENLEVIA.Valsatra.Model;
using FENLEVIA.Valsatra.Model.Enums;
using FENLEVIA.Zwolnienia.API.Cqrs;
using FENLEVIA.Zwolnienia.API.Queries;

namespace FENLEVIA.Zwolnienia.Client.Infrastructure.Business.Providers
{
    public class UppProvider : IUppProvider
    {
        private readonly IQueryGateway _queryGateway;

        public UppProvider(IQueryGateway queryGateway)
        {
            _queryGateway = queryGateway;
        }

        public string Get(ZlaIdDto id, DocumentKind kind)
        {
            return _queryGateway.Get<UppQuery, string>(new UppQuery(id, kind));
        }
    }
}
