/*
 * Returns the physician's details as reported by the insurer's hints API over the current ZLA
 * session. No field of the query is used.
 */
using FENLEVIA.Valsatra;
using FENLEVIA.Valsatra.Model;
using FENLEVIA.Valsatra.Session;
using FENLEVIA.Zwolnienia.API.Queries;
using FENLEVIA.Zwolnienia.Backend.Infrastructure;

namespace FENLEVIA.Zwolnienia.Backend.Handlers.Queries
{
    public class PhysicianDetailsQueryExecutor : GenericZlaSessionAwareQueryExecutor<PhysicianDetailsQuery, ZlaPhysicianDetailsDto>
    {
        public PhysicianDetailsQueryExecutor(PhysicianDetailsQuery query, IZlaSession zlaSession)
            : base(query, zlaSession)
        {
        }

        protected override ZlaPhysicianDetailsDto OnExecuting(PhysicianDetailsQuery query)
        {
            return new HintsApi(_zlaSession).GetPhysician();
        }
    }
}
