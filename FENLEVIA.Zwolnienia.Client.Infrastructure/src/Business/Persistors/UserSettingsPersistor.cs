/*
 * Changes one user setting at a time: it reads the whole settings object through the query
 * gateway, sets one field, sends the full object back in a save command, then raises Changed with
 * it. Both save methods follow this order. Settings are keyed by the session user's name, which is
 * passed as null when there is no session or user.
 */
using FENLEVIA.Valsatra.Model;
using FENLEVIA.Zwolnienia.API.Commands;
using FENLEVIA.Zwolnienia.API.Cqrs;
using FENLEVIA.Zwolnienia.API.Presentation;
using FENLEVIA.Zwolnienia.API.Queries;
using FENLEVIA.Zwolnienia.Client.Infrastructure.Session;
using System;

namespace FENLEVIA.Zwolnienia.Client.Infrastructure.Business.Persistors {
    public class UserSettingsPersistor : IUserSettingsPersistor {
        private readonly IQueryGateway _queryGateway;
        private readonly ICommandGateway _commandGateway;
        private readonly ISession _session;

        /// <summary>
        /// Raised after each send, carrying the same object that was sent.
        /// </summary>
        public event Action<UserSettingsDto> Changed;

        public UserSettingsPersistor(ICommandGateway commandGateway, IQueryGateway queryGateway, ISession session) {
            _queryGateway = queryGateway;
            _session = session;
            _commandGateway = commandGateway;
        }

        /// <summary>
        /// Fetching first means the command keeps every other setting as last read.
        /// </summary>
        public void SaveWorkplace(ZusWorkplaceDto workplace) {
            UserSettingsDto currentSettings = GetCurrentSettings();
            currentSettings.Workplace = workplace;
            _commandGateway.Send(new SaveSettingsCommand(_session?.User?.Name, currentSettings));
            Changed?.Invoke(currentSettings);
        }

        public void SaveIsPsychiatrist(bool value) {
            UserSettingsDto currentSettings = GetCurrentSettings();
            currentSettings.IsPsychiatrist = value;
            _commandGateway.Send(new SaveSettingsCommand(_session?.User?.Name, currentSettings));
            Changed?.Invoke(currentSettings);
        }

        /// <summary>
        /// Runs one query per save, with no caching between calls.
        /// </summary>
        private UserSettingsDto GetCurrentSettings()
            => _queryGateway.Get<UserSettingsQuery, UserSettingsDto>(new UserSettingsQuery(_session?.User?.Name));
    }
}
