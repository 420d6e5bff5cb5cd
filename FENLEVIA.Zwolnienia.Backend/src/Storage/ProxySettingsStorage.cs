/*
 * Keeps a single ProxySettings record in the file store's Settings directory. Get and Save wrap
 * the base class's keyed Get and Store with the fixed id "proxy".
 */
using FENLEVIA.FileStore;
using FENLEVIA.Zwolnienia.Backend.Storage.Model;

namespace FENLEVIA.Zwolnienia.Backend.Storage
{
    public class ProxySettingsStorage : GenericFileStore<ProxySettings>, IProxySettingsStorage
    {
        /// <summary>
        /// Every read and write uses this one key, so at most one proxy record is kept.
        /// </summary>
        private const string _id = "proxy";

        public ProxySettingsStorage(string storagePath)
            : base(new FileStoreParameters(StorageDirectories.Settings), storagePath)
        {
        }

        public ProxySettings Get()
            => Get(_id);

        public void Save(ProxySettings settings)
            => Store(_id, settings);
    }
}
