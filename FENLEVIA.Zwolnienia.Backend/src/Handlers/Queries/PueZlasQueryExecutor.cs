/*
 * Lists current ZLAs page by page. It looks up the session user's stored settings, takes the
 * workplace NIP from them and sends it to the insurer's provider API with the query's paging,
 * sorting, filtering and context.
 */
using FENLEVIA.Valsatra;
using FENLEVIA.Valsatra.Model;
using FENLEVIA.Valsatra.Session;
using FENLEVIA.Zwolnienia.API.Queries;
using FENLEVIA.Zwolnienia.Backend.Infrastructure;
using FENLEVIA.Zwolnienia.Backend.Storage;

namespace FENLEVIA.Zwolnienia.Backend.Handlers.Queries
{
    /// <summary>
    /// Current ZLAs of the physician at the workplace (NIP) stored in the logged-in user's
    /// settings.
    /// </summary>
    public class PueZlasQueryExecutor : GenericZlaSessionAwareQueryExecutor<PueZlasQuery, ZlaPaginatedResultDto<ZlaDto>>
    {
        private readonly IUserSettingsStorage _settingsStorage;

        public PueZlasQueryExecutor(PueZlasQuery query, IZlaSession zlaSession, IUserSettingsStorage settingsStorage)
            : base(query, zlaSession)
        {
            _settingsStorage = settingsStorage;
        }

        protected override ZlaPaginatedResultDto<ZlaDto> OnExecuting(PueZlasQuery query)
        {
            // The login comes from AssureSession(), so the settings read are those of the user who
            // owns the ZLA session.
            var settings = _settingsStorage.Get(AssureSession().Login);

            // With no stored settings or no workplace, the NIP is null, and that null reaches the
            // provider API unchanged.
            return new ZlaProviderApi(_zlaSession).GetPUEZlasForPhysician(
                query.Pagination, query.Sorting, query.Filtering, query.Context, settings?.Workplace?.Nip);
        }
    }
}
