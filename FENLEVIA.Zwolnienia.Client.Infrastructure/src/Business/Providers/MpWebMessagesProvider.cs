/*
 * Fetches MpWeb news items by sending a parameterless MpWebMessagesQuery through the query gateway
 * and returning the MpNewsDto array as given, querying again on every call.
 */
using FENLEVIA.Zwolnienia.API.Cqrs;
using FENLEVIA.Zwolnienia.API.Model;
using FENLEVIA.Zwolnienia.API.Queries;

namespace FENLEVIA.Zwolnienia.Client.Infrastructure.Business.Providers
{
    public class MpWebMessagesProvider : IMpWebMessagesProvider
    {
        private readonly IQueryGateway _queryGateway;

        public MpWebMessagesProvider(IQueryGateway queryGateway)
        {
            _queryGateway = queryGateway;
        }

        public MpNewsDto[] Get()
        {
            return _queryGateway.Get<MpWebMessagesQuery, MpNewsDto[]>(new MpWebMessagesQuery());
        }
    }
}
