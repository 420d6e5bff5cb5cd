/*
 * Query with no data that returns an array of ZusCancellationReasonDto.
 */
using FENLEVIA.Valsatra.Model;

namespace FENLEVIA.Zwolnienia.API.Queries
{
    public class ZlaCancellationReasonsQuery : ICqrsQuery<ZusCancellationReasonDto[]>
    {
        public ZlaCancellationReasonsQuery()
        {
        }
    }
}
