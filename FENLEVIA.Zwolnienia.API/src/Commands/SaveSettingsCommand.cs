/*
 * Pairs a user name with the settings to store for that user.
 */
using FENLEVIA.Zwolnienia.API.Presentation;

namespace FENLEVIA.Zwolnienia.API.Commands
{
    public class SaveSettingsCommand : ICqrsCommand
    {
        public string Username { get;  }

        public UserSettingsDto Settings { get; }

        public SaveSettingsCommand(string username, UserSettingsDto settings)
        {
            // UserSettingsDto has its own Username, and this constructor does not check that the
            // two values match.
            Username = username;
            Settings = settings;
        }
    }
}
