/*
 * Carries no data; only its type and its DefaultLoginPageDto result type matter.
 */
using FENLEVIA.Zwolnienia.API.Model;

namespace FENLEVIA.Zwolnienia.API.Queries
{
    public class DefaultLoginQuery : ICqrsQuery<DefaultLoginPageDto>
    {
        public DefaultLoginQuery()
        {
            
        }
    }
}
