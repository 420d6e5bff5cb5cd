/*
 * Lists the physician's workplaces by sending a parameterless PhysicianWorkplacesQuery through the
 * query gateway and returning the WorkplacesDto as given, querying again on every call.
 */
using FENLEVIA.Zwolnienia.API.Cqrs;
using FENLEVIA.Zwolnienia.API.Model;
using FENLEVIA.Zwolnienia.API.Queries;

namespace FENLEVIA.Zwolnienia.Client.Infrastructure.Business.Providers
{
    public class WorkplacesProvider : IWorkplacesProvider
    {
        private readonly IQueryGateway _queryGateway;

        public WorkplacesProvider(IQueryGateway queryGateway)
        {
            _queryGateway = queryGateway;
        }

        public WorkplacesDto GetWorkplaces()
        {
            return _queryGateway.Get<PhysicianWorkplacesQuery, WorkplacesDto>(new PhysicianWorkplacesQuery());
        }
    }
}
