/*
 * Asks the query gateway, through a parameterless IsSystemEmptyQuery, whether the system is empty,
 * and returns that boolean unchanged on every call, with no caching.
 */
using FENLEVIA.Zwolnienia.API.Cqrs;
using FENLEVIA.Zwolnienia.API.Queries;

namespace FENLEVIA.Zwolnienia.Client.Infrastructure.Business.Providers
{
    public class IsSystemEmptyProvider : IIsSystemEmptyProvider
    {
        private readonly IQueryGateway _queryGateway;

        public IsSystemEmptyProvider(IQueryGateway queryGateway)
        {
            _queryGateway = queryGateway;
        }

        public bool Get()
        {
            return _queryGateway.Get<IsSystemEmptyQuery, bool>(new IsSystemEmptyQuery());
        }
    }
}
