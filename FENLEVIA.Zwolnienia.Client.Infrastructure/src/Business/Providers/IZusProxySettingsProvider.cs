/*
 * Contract returning proxy settings as a ZusProxySettingsDto.
 */
using FENLEVIA.Zwolnienia.API.Model;

namespace FENLEVIA.Zwolnienia.Client.Infrastructure.Business.Providers
{
    public interface IZusProxySettingsProvider
    {
        ZusProxySettingsDto Get();
    }
}
