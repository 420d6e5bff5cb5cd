/*
 * Combines two sources into one DTO: the workplace list fetched from the insurer over the ZLA
 * session, and the workplace saved in the local settings of the session's user.
 */
using FENLEVIA.Valsatra;
using FENLEVIA.Valsatra.Session;
using FENLEVIA.Zwolnienia.API.Model;
using FENLEVIA.Zwolnienia.API.Queries;
using FENLEVIA.Zwolnienia.Backend.Infrastructure;
using FENLEVIA.Zwolnienia.Backend.Storage;

namespace FENLEVIA.Zwolnienia.Backend.Handlers.Queries
{
    /// <summary>
    /// The physician's workplaces from the insurer, with the one stored in the logged-in user's
    /// settings as current.
    /// </summary>
    public class PhysicianWorkplacesQueryExecutor : GenericZlaSessionAwareQueryExecutor<PhysicianWorkplacesQuery, WorkplacesDto>
    {
        private readonly IUserSettingsStorage _settingsStorage;

        public PhysicianWorkplacesQueryExecutor(PhysicianWorkplacesQuery query, IZlaSession zlaSession, IUserSettingsStorage settingsStorage)
            : base(query, zlaSession)
        {
            _settingsStorage = settingsStorage;
        }

        protected override WorkplacesDto OnExecuting(PhysicianWorkplacesQuery query)
        {
            // The insurer is called before the local settings are read, so a failing call stops
            // the execution before storage is touched.
            var workplaces = new HintsApi(_zlaSession).GetWorkplaces();
            var settings = _settingsStorage.Get(AssureSession().Login);

            // If settings is null, ?. short-circuits and the current workplace is null. If
            // settings exist but Workplace is null, the ToDto extension receives null and also
            // returns null.
            return new WorkplacesDto(settings?.Workplace.ToDto(), workplaces);
        }
    }
}
