/*
 * Command handler whose OnHandle converts the settings with ToModel and writes them to the
 * singleton settings storage, the same store the cancellation handlers read the psychiatrist flag
 * and workplace city from.
 */
using FENLEVIA.Zwolnienia.API.Commands;
using FENLEVIA.Zwolnienia.Backend.Infrastructure;
using FENLEVIA.Zwolnienia.Backend.Storage;

namespace FENLEVIA.Zwolnienia.Backend.Handlers.Commands
{
    /// <summary>
    /// Stores the settings under the command's user name.
    /// </summary>
    public class SaveSettingsCommandHandler : GenericCommandHandler<SaveSettingsCommand>
    {
        private readonly IUserSettingsStorage _settingsStorage;

        public SaveSettingsCommandHandler(SaveSettingsCommand command, IUserSettingsStorage settingsStorage)
            : base(command)
        {
            _settingsStorage = settingsStorage;
        }

        protected override void OnHandle(SaveSettingsCommand command)
        {
            _settingsStorage.Save(command.Username, command.Settings.ToModel());
        }
    }
}
