/*
 * Reads one user's stored settings by login and converts them to the client DTO. When nothing is
 * stored, it falls back to a fresh DTO.
 */
using FENLEVIA.Zwolnienia.API.Presentation;
using FENLEVIA.Zwolnienia.API.Queries;
using FENLEVIA.Zwolnienia.Backend.Infrastructure;
using FENLEVIA.Zwolnienia.Backend.Storage;

namespace FENLEVIA.Zwolnienia.Backend.Handlers.Queries
{
    /// <summary>
    /// A user with nothing saved yet gets settings with only the user name, never null.
    /// </summary>
    public class UserSettingsQueryExecutor : GenericQueryExecutor<UserSettingsQuery, UserSettingsDto>
    {
        private readonly IUserSettingsStorage _settingsStorage;

        public UserSettingsQueryExecutor(UserSettingsQuery query, IUserSettingsStorage settingsStorage)
            : base(query)
        {
            _settingsStorage = settingsStorage;
        }

        protected override UserSettingsDto OnExecuting(UserSettingsQuery query)
        {
            // Get returns null for a user with no saved settings. ToDto is an extension with a
            // null check, so it gives null instead of throwing, which lets ?? supply the fallback.
            return _settingsStorage.Get(query.Login).ToDto()
                ?? new UserSettingsDto() { Username = query.Login };
        }
    }
}
