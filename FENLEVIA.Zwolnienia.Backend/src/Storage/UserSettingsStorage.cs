using FENLEVIA.FileStore;
using FENLEVIA.Zwolnienia.Backend.Storage.Model;

namespace FENLEVIA.Zwolnienia.Backend.Storage
{
    public class UserSettingsStorage : GenericFileStore<UserSettings>, IUserSettingsStorage
    {
        public UserSettingsStorage(string storagePath)
            : base(new FileStoreParameters(StorageDirectories.Settings), storagePath)
        {
        }

        /// <summary>
        /// The key is the user name; UserSettingsQueryExecutor reads with the login, so the two
        /// must match for saved settings to be found.
        /// </summary>
        public void Save(string username, UserSettings settings)
            => Store(username, settings);
    }
}
