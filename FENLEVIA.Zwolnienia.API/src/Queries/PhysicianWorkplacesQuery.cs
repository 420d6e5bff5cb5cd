/*
 * Query with no data that yields a WorkplacesDto, a workplace list plus the current entry.
 */
using FENLEVIA.Zwolnienia.API.Model;

namespace FENLEVIA.Zwolnienia.API.Queries
{
    public class PhysicianWorkplacesQuery : ICqrsQuery<WorkplacesDto>
    {
        public PhysicianWorkplacesQuery()
        {
        }
    }
}
