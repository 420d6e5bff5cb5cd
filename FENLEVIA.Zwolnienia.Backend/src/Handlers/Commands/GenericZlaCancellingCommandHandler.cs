/*
 * Shared base for the cancellation handlers: a derived class calls Cancel from its OnHandle, and
 * Cancel builds the physician record from the session and the stored settings before passing
 * everything to ZlaCanceller.
 */
using FENLEVIA.Valsatra;
using FENLEVIA.Valsatra.Model.Documents;
using FENLEVIA.Valsatra.Model.Documents.DocumentEntities;
using FENLEVIA.Valsatra.Session;
using FENLEVIA.Zwolnienia.API;
using FENLEVIA.Zwolnienia.Backend.Infrastructure;
using FENLEVIA.Zwolnienia.Backend.Storage;

namespace FENLEVIA.Zwolnienia.Backend.Handlers.Commands
{
    /// <summary>
    /// Cancels ZLAs as the logged-in physician, with the psychiatrist flag and the workplace city
    /// from the user's stored settings, and notifies the payers.
    /// </summary>
    public abstract class GenericZlaCancellingCommandHandler<TCommand> : GenericZlaSessionAwareCommandHandler<TCommand>
        where TCommand : ICqrsCommand
    {
        /// <summary>
        /// The same singleton settings store that SaveSettingsCommandHandler writes to.
        /// </summary>
        private readonly IUserSettingsStorage _settingsStorage;

        public GenericZlaCancellingCommandHandler(TCommand command, IZlaSession zlaSession, IUserSettingsStorage settingsStorage)
            : base(command, zlaSession)
        {
            _settingsStorage = settingsStorage;
        }

        protected void Cancel(params KedAZlaTemplate[] templates)
        {
            ZlaSessionData session = _zlaSession.AssureSession();
            // Settings may be missing for this login; the psychiatrist flag then falls back to
            // false and the workplace city to null.
            var settings = _settingsStorage.Get(session.Login);
            var physician = session.Physician.Physician;

            // A new ZlaCanceller is made on each call; the templates array is passed on unchanged,
            // so calling Cancel with no arguments passes an empty array.
            new ZlaCanceller().CancelValsatra(_zlaSession,
                new KedPhysician(physician.Npwz, physician.GivenName, physician.FamilyName, settings?.IsPsychiatrist ?? false),
                settings?.Workplace?.City, templates);
        }
    }
}
