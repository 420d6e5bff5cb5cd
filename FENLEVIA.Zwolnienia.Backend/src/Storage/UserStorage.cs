using System.IO;
using FENLEVIA.FileStore;
using FENLEVIA.Zwolnienia.Backend.Storage.Model;

namespace FENLEVIA.Zwolnienia.Backend.Storage
{
    /// <summary>
    /// Users hold the certificate password and the account password, so their records are
    /// encrypted (AES with the store's key and salt).
    /// </summary>
    public class UserStorage : GenericEncryptedFileStore<User>, IUserStorage
    {
        private const string _key = "FENLEVIA.Zwolnienia.Backend.Storage.Users";
        private const string _salt = "q0Vm3Jt8yWc1RkPz5HnL7g==";

        public UserStorage(string storagePath)
            : base(new EncryptedFileStoreParameters(StorageDirectories.Users, _key, _salt), storagePath)
        {
        }

        public new User Get(string username)
        {
            if (string.IsNullOrEmpty(username) || !File.Exists(GetEntityPath(username)))
            {
                return null;
            }

            return base.Get(username);
        }

        public void Save(User user)
            => Store(user.Username, user);
    }
}
