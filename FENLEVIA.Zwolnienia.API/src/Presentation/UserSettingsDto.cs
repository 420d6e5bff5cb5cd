/*
 * Mutable settings that UserSettingsQuery returns and SaveSettingsCommand carries; IsPsychiatrist
 * defaults to false.
 */
using FENLEVIA.Valsatra.Model;

namespace FENLEVIA.Zwolnienia.API.Presentation
{
    public class UserSettingsDto
    {
        public ZusWorkplaceDto Workplace { get; set; }

        public bool IsPsychiatrist { get; set; }

        public string Username { get; set; }
    }
}
