/*
 * One page of results with its page number and the overall item total.
 */
namespace FENLEVIA.Zwolnienia.Server.Api.Models
{
    public class PaginatedResult<TResult>
    {
        public TResult[] Results { get; set; }
        public int PageNo { get; set; }
        public long AllItemsCount { get; set; }
    }
}
