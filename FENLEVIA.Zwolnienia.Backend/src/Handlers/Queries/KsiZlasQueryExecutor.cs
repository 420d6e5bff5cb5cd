/*
 * Lists processed ZLAs page by page. It looks up the session user's stored settings, takes the
 * workplace NIP from them and passes it to the insurer's provider API with the query's paging,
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
    /// Processed ZLAs of the physician at the workplace (NIP) stored in the logged-in user's
    /// settings.
    /// </summary>
    public class KsiZlasQueryExecutor : GenericZlaSessionAwareQueryExecutor<KsiZlasQuery, ZlaPaginatedResultDto<ZlaDto>>
    {
        private readonly IUserSettingsStorage _settingsStorage;

        public KsiZlasQueryExecutor(KsiZlasQuery query, IZlaSession zlaSession, IUserSettingsStorage settingsStorage)
            : base(query, zlaSession)
        {
            _settingsStorage = settingsStorage;
        }

        protected override ZlaPaginatedResultDto<ZlaDto> OnExecuting(KsiZlasQuery query)
        {
            // The login comes from AssureSession(), so the settings read are those of the user who
            // owns the ZLA session.
            var settings = _settingsStorage.Get(AssureSession().Login);

            // With no stored settings or no workplace, the ?. chain yields a null NIP, and that
            // null is passed on as is.
            return new ZlaProviderApi(_zlaSession).GetKSIProcessedZlaForPhysician(
                query.Pagination, query.Sorting, query.Filtering, query.Context, settings?.Workplace?.Nip);
        }
    }
}
