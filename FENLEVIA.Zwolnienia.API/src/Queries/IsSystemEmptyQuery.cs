/*
 * Query with no data whose answer is a bool.
 */
namespace FENLEVIA.Zwolnienia.API.Queries
{
    public class IsSystemEmptyQuery : ICqrsQuery<bool>
    {
        public IsSystemEmptyQuery()
        {
        }
    }
}
