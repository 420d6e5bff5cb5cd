using System.Threading.Tasks;
using FENLEVIA.Zwolnienia.API.Commands;
using FENLEVIA.Zwolnienia.Backend.Infrastructure;
using FENLEVIA.Zwolnienia.Backend.Interface;
using FENLEVIA.Zwolnienia.Backend.Storage;
using FENLEVIA.Zwolnienia.Backend.Storage.Model;
using FENLEVIA.Zwolnienia.Server.Api.Models;

namespace FENLEVIA.Zwolnienia.Backend.Handlers.Commands
{
    /// <summary>
    /// Stores the user with its certificate; a user of the same name is replaced. The user's vendor
    /// account is opened and the registration reported to the vendor's server in the background.
    /// </summary>
    public class CreateUserCommandHandler : GenericCommandHandler<CreateUserCommand>
    {
        private readonly IUserStorage _userStorage;
        private readonly IMpSession _mpSession;

        public CreateUserCommandHandler(CreateUserCommand command, IUserStorage userStorage, IMpSession mpSession)
            : base(command)
        {
            _userStorage = userStorage;
            _mpSession = mpSession;
        }

        protected override void OnHandle(CreateUserCommand command)
        {
            _userStorage.Save(new User()
            {
                Username = command.Username,
                Password = command.Password,
                CertificateKey = command.CertificateKey,
                Certificate = command.Certificate,
                CertificateSubjectName = command.CertificateSubjectName
            });

            _mpSession.Open(command.Username, command.Password);
            Task.Run(() => _mpSession.CreateClient().UserRegisteredAsync(new UserRegisteredModel()));
        }
    }
}
