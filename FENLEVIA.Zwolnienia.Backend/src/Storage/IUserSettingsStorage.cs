using FENLEVIA.Zwolnienia.Backend.Storage.Model;

namespace FENLEVIA.Zwolnienia.Backend.Storage
{
    public interface IUserSettingsStorage
    {
        /// <summary>
        /// Null when nothing has been stored for the user yet.
        /// </summary>
        UserSettings Get(string username);

        void Save(string username, UserSettings settings);
    }
}
