/*
 * Takes any number of ZlaIdDto values and yields an array of ZusCancellationPossibilityDto;
 * calling it with no arguments gives an empty Ids array.
 */
using FENLEVIA.Valsatra.Model;

namespace FENLEVIA.Zwolnienia.API.Queries
{
    public class ZlaCancellationPossibilityQuery : ICqrsQuery<ZusCancellationPossibilityDto[]>
    {
        public ZlaIdDto[] Ids { get;  }

        public ZlaCancellationPossibilityQuery(params ZlaIdDto[] ids)
        {
            Ids = ids;
        }
    }
}
