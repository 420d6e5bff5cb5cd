/*
 * Handles CancelZlasCommand the same way: its Template goes to the inherited Cancel, which takes
 * one template or an array of them through params.
 */
using FENLEVIA.Valsatra.Session;
using FENLEVIA.Zwolnienia.API.Commands;
using FENLEVIA.Zwolnienia.Backend.Storage;

namespace FENLEVIA.Zwolnienia.Backend.Handlers.Commands
{
    public class CancelZlasCommandHandler : GenericZlaCancellingCommandHandler<CancelZlasCommand>
    {
        public CancelZlasCommandHandler(CancelZlasCommand command, IZlaSession zlaSession, IUserSettingsStorage settingsStorage)
            : base(command, zlaSession, settingsStorage)
        {
        }

        protected override void OnHandle(CancelZlasCommand command)
        {
            Cancel(command.Template);
        }
    }
}
