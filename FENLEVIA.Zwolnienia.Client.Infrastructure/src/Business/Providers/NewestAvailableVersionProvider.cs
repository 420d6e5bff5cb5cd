/*
 * Gets the newest available ValsatraVersion by sending a parameterless NewestAvailableVersionQuery
 * through the query gateway; the value is not cached, so each call asks the gateway again.
 */
using Mp.Zwolnienia.Versioning;
using FENLEVIA.Zwolnienia.API.Cqrs;
using FENLEVIA.Zwolnienia.API.Queries;

namespace FENLEVIA.Zwolnienia.Client.Infrastructure.Business.Providers
{
    public class NewestAvailableVersionProvider : INewestAvailableVersionProvider
    {
        private readonly IQueryGateway _queryGateway;

        public NewestAvailableVersionProvider(IQueryGateway queryGateway)
        {
            _queryGateway = queryGateway;
        }

        public ValsatraVersion Get()
        {
            return _queryGateway.Get<NewestAvailableVersionQuery, ValsatraVersion>(new NewestAvailableVersionQuery());
        }
    }
}
