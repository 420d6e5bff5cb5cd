/*
 * Holds one page of results with its start offset, page count and overall total. The four values
 * are stored as given and are not checked against each other.
 */
namespace FENLEVIA.Valsatra.Model
{
    public class ZlaPaginatedResultDto<TResult>
    {
        public TResult[] Results { get; private set; }

        public long From { get; private set; }

        public long Count { get; private set; }

        public long TotalCount { get; private set; }

        public ZlaPaginatedResultDto(long from, long count, long totalCount, params TResult[] results)
        {
            From = from;
            Count = count;
            TotalCount = totalCount;
            Results = results;
        }
    }
}
