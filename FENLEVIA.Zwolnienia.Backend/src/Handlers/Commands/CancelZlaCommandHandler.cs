/*
 * Handles CancelZlaCommand by handing its Template to the inherited Cancel, which adds the
 * session, the physician data and the user's settings.
 */
using FENLEVIA.Valsatra.Session;
using FENLEVIA.Zwolnienia.API.Commands;
using FENLEVIA.Zwolnienia.Backend.Storage;

namespace FENLEVIA.Zwolnienia.Backend.Handlers.Commands
{
    public class CancelZlaCommandHandler : GenericZlaCancellingCommandHandler<CancelZlaCommand>
    {
        public CancelZlaCommandHandler(CancelZlaCommand command, IZlaSession zlaSession, IUserSettingsStorage settingsStorage)
            : base(command, zlaSession, settingsStorage)
        {
        }

        protected override void OnHandle(CancelZlaCommand command)
        {
            Cancel(command.Template);
        }
    }
}
