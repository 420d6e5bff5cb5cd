/*
 * Reports the service and proxy addresses currently held by the persistor as one DTO. It reads
 * nothing from the query.
 */
using FENLEVIA.Zwolnienia.API.Model;
using FENLEVIA.Zwolnienia.API.Queries;
using FENLEVIA.Zwolnienia.Backend.Infrastructure;
using FENLEVIA.Zwolnienia.Backend.InnerServices;

namespace FENLEVIA.Zwolnienia.Backend.Handlers.Queries
{
    public class ZusProxySettingsQueryExecutor : GenericQueryExecutor<ZusProxySettingsQuery, ZusProxySettingsDto>
    {
        private readonly IZusProxySettingsPersistor _persistor;

        public ZusProxySettingsQueryExecutor(ZusProxySettingsQuery query, IZusProxySettingsPersistor persistor)
            : base(query)
        {
            _persistor = persistor;
        }

        protected override ZusProxySettingsDto OnExecuting(ZusProxySettingsQuery query)
        {
            // Both properties are read at execution time, so a proxy address changed through the
            // persistor shows up on the next query.
            return new ZusProxySettingsDto(_persistor.ServiceUrl, _persistor.ProxyUrl);
        }
    }
}
