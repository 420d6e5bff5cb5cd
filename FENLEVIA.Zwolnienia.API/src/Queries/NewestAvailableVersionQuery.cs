/*
 * Query with no data whose result type is ValsatraVersion.
 */
using Mp.Zwolnienia.Versioning;

namespace FENLEVIA.Zwolnienia.API.Queries
{
    public class NewestAvailableVersionQuery : ICqrsQuery<ValsatraVersion>
    {
        public NewestAvailableVersionQuery()
        {
        }
    }
}
