/*
 * Contract returning a UserSettingsDto, the type that IUserSettingsPersistor.Changed carries.
 */
using FENLEVIA.Zwolnienia.API.Presentation;

namespace FENLEVIA.Zwolnienia.Client.Infrastructure.Business.Providers
{
    public interface IUserSettingsProvider
    {
        UserSettingsDto Get();
    }
}
