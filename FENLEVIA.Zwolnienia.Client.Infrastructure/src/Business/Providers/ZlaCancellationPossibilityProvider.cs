/*
 * Checks whether given ZLAs can be cancelled by sending their ids in a
 * ZlaCancellationPossibilityQuery through the query gateway and returning one result array.
 */
using FENLEVIA.Valsatra.Model;
using FENLEVIA.Zwolnienia.API.Cqrs;
using FENLEVIA.Zwolnienia.API.Queries;

namespace FENLEVIA.Zwolnienia.Client.Infrastructure.Business.Providers
{
    public class ZlaCancellationPossibilityProvider : IZlaCancellationPossibilityProvider
    {
        private readonly IQueryGateway _queryGateway;

        public ZlaCancellationPossibilityProvider(IQueryGateway queryGateway)
        {
            _queryGateway = queryGateway;
        }

        /// <summary>
        /// Because the parameter is params, a call with no ids passes an empty array.
        /// </summary>
        public ZusCancellationPossibilityDto[] Get(params ZlaIdDto[] ids)
        {
            return _queryGateway.Get<ZlaCancellationPossibilityQuery, ZusCancellationPossibilityDto[]>(new ZlaCancellationPossibilityQuery(ids));
        }
    }
}
