/*
 * Fetches MpValsatra messages by sending a parameterless MpValsatraMessagesQuery through the query
 * gateway and returning the array as given; each call queries again, since nothing is cached here.
 */
using FENLEVIA.Zwolnienia.API.Cqrs;
using FENLEVIA.Zwolnienia.API.Model;
using FENLEVIA.Zwolnienia.API.Queries;

namespace FENLEVIA.Zwolnienia.Client.Infrastructure.Business.Providers
{
    public class MpValsatraMessagesProvider : IMpValsaTraMessagesProvider
    {
        private readonly IQueryGateway _queryGateway;

        public MpValsatraMessagesProvider(IQueryGateway queryGateway)
        {
            _queryGateway = queryGateway;
        }

        public MpValsatraMessageDto[] Get()
        {
            return _queryGateway.Get<MpValsatraMessagesQuery, MpValsatraMessageDto[]>(new MpValsatraMessagesQuery());
        }
    }
}
