/*
 * Contract saving workplace and psychiatrist settings, with a Changed event carrying a
 * UserSettingsDto for subscribers.
 */
using System;
using FENLEVIA.Valsatra.Model;
using FENLEVIA.Zwolnienia.API.Presentation;

namespace FENLEVIA.Zwolnienia.Client.Infrastructure.Business.Persistors
{
    public interface IUserSettingsPersistor
    {
        event Action<UserSettingsDto> Changed;
        void SaveWorkplace(ZusWorkplaceDto workplace);
        void SaveIsPsychiatrist(bool value);
    }
}
