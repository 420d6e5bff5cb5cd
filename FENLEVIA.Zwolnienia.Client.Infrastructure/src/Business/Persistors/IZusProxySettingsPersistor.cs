/*
 * Contract storing a proxy URL string as the Zus proxy setting.
 */
namespace FENLEVIA.Zwolnienia.Client.Infrastructure.Business.Persistors
{
    public interface IZusProxySettingsPersistor
    {
        void Save(string proxyUrl);
    }
}
