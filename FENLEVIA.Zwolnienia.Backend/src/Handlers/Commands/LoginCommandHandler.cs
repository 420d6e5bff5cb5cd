using System.Security.Cryptography.X509Certificates;
using FENLEVIA.Valsatra.Session;
using FENLEVIA.Zwolnienia.API.Commands;
using FENLEVIA.Zwolnienia.API.Exceptions;
using FENLEVIA.Zwolnienia.Backend.Infrastructure;
using FENLEVIA.Zwolnienia.Backend.Interface;
using FENLEVIA.Zwolnienia.Backend.Storage;
using FENLEVIA.Zwolnienia.Backend.Storage.Model;

namespace FENLEVIA.Zwolnienia.Backend.Handlers.Commands
{
    /// <summary>
    /// Checks the password against the stored user, then logs in to the insurer's service by
    /// signature with the user's stored certificate. Success tells whether a session was opened;
    /// then the user's vendor account is opened too.
    /// </summary>
    public class LoginCommandHandler : GenericZlaSessionAwareCommandHandler<LoginCommand>
    {
        private readonly IUserStorage _userStorage;
        private readonly IMpSession _mpSession;

        public LoginCommandHandler(LoginCommand command, IZlaSession zlaSession, IUserStorage userStorage, IMpSession mpSession)
            : base(command, zlaSession)
        {
            _userStorage = userStorage;
            _mpSession = mpSession;
        }

        protected override void OnHandle(LoginCommand command)
        {
            User user = _userStorage.Get(command.Login);
            if (user == null)
            {
                throw new UserNotFoundException();
            }

            if (user.Password != command.Password)
            {
                command.Success = false;
                return;
            }

            var certificate = new X509Certificate2(user.Certificate, user.CertificateKey,
                X509KeyStorageFlags.Exportable);
            ZlaSessionData session = _zlaSession.AssureSession(certificate, user.Username);

            command.Success = !string.IsNullOrEmpty(session?.SessionId);
            if (command.Success)
            {
                _mpSession.Open(user.Username, user.Password);
            }
        }
    }
}
