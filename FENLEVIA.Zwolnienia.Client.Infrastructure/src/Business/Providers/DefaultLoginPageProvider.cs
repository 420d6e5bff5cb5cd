/*
 * Reads the default login page by sending a parameterless DefaultLoginQuery through the query
 * gateway and returning its DefaultLoginPageDto as is; nothing is cached, so each call queries
 * again.
 */
using FENLEVIA.Zwolnienia.API.Cqrs;
using FENLEVIA.Zwolnienia.API.Model;
using FENLEVIA.Zwolnienia.API.Queries;

namespace FENLEVIA.Zwolnienia.Client.Infrastructure.Business.Providers
{
    public class DefaultLoginPageProvider : IDefaultLoginPageProvider
    {
        private readonly IQueryGateway _queryGateway;

        public DefaultLoginPageProvider(IQueryGateway queryGateway)
        {
            _queryGateway = queryGateway;
        }

        public DefaultLoginPageDto Get()
        {
            return _queryGateway.Get<DefaultLoginQuery, DefaultLoginPageDto>(new DefaultLoginQuery());
        }
    }
}
