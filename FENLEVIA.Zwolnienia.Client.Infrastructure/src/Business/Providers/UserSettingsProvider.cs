/*
 * Loads settings for the session's user through a UserSettingsQuery, sending it once more when the
 * first result has no workplace.
 */
using FENLEVIA.Zwolnienia.API.Cqrs;
using FENLEVIA.Zwolnienia.API.Presentation;
using FENLEVIA.Zwolnienia.API.Queries;
using FENLEVIA.Zwolnienia.Client.Infrastructure.Session;

namespace FENLEVIA.Zwolnienia.Client.Infrastructure.Business.Providers
{
    public class UserSettingsProvider : IUserSettingsProvider
    {
        private readonly IQueryGateway _queryGateway;
        private readonly ISession _session;

        public UserSettingsProvider(IQueryGateway queryGateway, ISession session)
        {
            _session = session;
            _queryGateway = queryGateway;
        }

        public UserSettingsDto Get()
        {
            // A missing session user gives a null name, which is still sent.
            var settings = _queryGateway.Get<UserSettingsQuery, UserSettingsDto>(new UserSettingsQuery(_session.User?.Name));

            if (settings.Workplace != null)
            {
                return settings;
            }
            else
            {
                // This second result is returned as is, even if its Workplace is still null.
                return _queryGateway.Get<UserSettingsQuery, UserSettingsDto>(new UserSettingsQuery(_session.User?.Name));
            }
        }
    }
}
