/*
 * Query with no data that yields ZlaPhysicianDetailsDto.
 */
using FENLEVIA.Valsatra.Model;

namespace FENLEVIA.Zwolnienia.API.Queries
{
    public class PhysicianDetailsQuery : ICqrsQuery<ZlaPhysicianDetailsDto>
    {
        public PhysicianDetailsQuery()
        {
        }
    }
}
