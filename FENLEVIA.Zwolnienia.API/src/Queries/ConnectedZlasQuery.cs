/*
 * Takes one ZlaIdDto and yields a ZusConnectedZlaDto array through IQueryGateway.Get.
 */
using FENLEVIA.Valsatra.Model;

namespace FENLEVIA.Zwolnienia.API.Queries
{
    public class ConnectedZlasQuery : ICqrsQuery<ZusConnectedZlaDto[]>
    {
        public ZlaIdDto Id { get;  }

        public ConnectedZlasQuery(ZlaIdDto id)
        {
            Id = id;
        }
    }
}
