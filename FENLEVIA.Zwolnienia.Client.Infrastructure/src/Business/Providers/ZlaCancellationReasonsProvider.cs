/*
 * Lists the available cancellation reasons by sending a parameterless ZlaCancellationReasonsQuery
 * through the query gateway and returning the array unchanged, with a new query on every call.
 */
using FENLEVIA.Valsatra.Model;
using FENLEVIA.Zwolnienia.API.Cqrs;
using FENLEVIA.Zwolnienia.API.Queries;

namespace FENLEVIA.Zwolnienia.Client.Infrastructure.Business.Providers
{
    public class ZlaCancellationReasonsProvider : IZlaCancellationReasonsProvider
    {
        private readonly IQueryGateway _queryGateway;

        public ZlaCancellationReasonsProvider(IQueryGateway queryGateway)
        {
            _queryGateway = queryGateway;
        }

        public ZusCancellationReasonDto[] Get()
        {
            return _queryGateway.Get<ZlaCancellationReasonsQuery, ZusCancellationReasonDto[]>(new ZlaCancellationReasonsQuery());
        }
    }
}
