/*
 * Query with no data that returns the service and proxy URLs as a ZusProxySettingsDto.
 */
using FENLEVIA.Zwolnienia.API.Model;

namespace FENLEVIA.Zwolnienia.API.Queries
{
    public class ZusProxySettingsQuery : ICqrsQuery<ZusProxySettingsDto>
    {
        public ZusProxySettingsQuery()
        {
        }
    }
}
