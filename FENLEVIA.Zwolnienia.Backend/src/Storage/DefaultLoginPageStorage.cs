/*
 * Keeps a single DefaultLoginPage record in the file store's Settings directory. Get and Save wrap
 * the base class's keyed Get and Store with one fixed id.
 */
using FENLEVIA.FileStore;
using FENLEVIA.Zwolnienia.Backend.Storage.Model;

namespace FENLEVIA.Zwolnienia.Backend.Storage
{
    public class DefaultLoginPageStorage : GenericFileStore<DefaultLoginPage>, IDefaultLoginPageStorage
    {
        /// <summary>
        /// Every read and write uses this one key, so the store never holds more than this record's
        /// id.
        /// </summary>
        private const string _id = "default";

        public DefaultLoginPageStorage(string storagePath)
            : base(new FileStoreParameters(StorageDirectories.Settings), storagePath)
        {
        }

        public DefaultLoginPage Get()
            => Get(_id);

        public void Save(DefaultLoginPage page)
            => Store(_id, page);
    }
}
