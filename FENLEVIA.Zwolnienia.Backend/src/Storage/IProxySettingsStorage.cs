using FENLEVIA.Zwolnienia.Backend.Storage.Model;

namespace FENLEVIA.Zwolnienia.Backend.Storage
{
    public interface IProxySettingsStorage
    {
        /// <summary>
        /// Null when nothing has been stored yet.
        /// </summary>
        ProxySettings Get();

        void Save(ProxySettings settings);
    }
}
