/*
 * Reads the physician's details by sending a parameterless PhysicianDetailsQuery through the query
 * gateway and returning the ZlaPhysicianDetailsDto as given, with a new query on every call.
 */
using FENLEVIA.Valsatra.Model;
using FENLEVIA.Zwolnienia.API.Cqrs;
using FENLEVIA.Zwolnienia.API.Queries;

namespace FENLEVIA.Zwolnienia.Client.Infrastructure.Business.Providers
{
    public class PhysicianDetailsProvider : IPhysicianDetailsProvider
    {
        private readonly IQueryGateway _queryGateway;

        public PhysicianDetailsProvider(IQueryGateway queryGateway)
        {
            _queryGateway = queryGateway;
        }

        public ZlaPhysicianDetailsDto Get()
        {
            return _queryGateway.Get<PhysicianDetailsQuery, ZlaPhysicianDetailsDto>(new PhysicianDetailsQuery());
        }
    }
}
