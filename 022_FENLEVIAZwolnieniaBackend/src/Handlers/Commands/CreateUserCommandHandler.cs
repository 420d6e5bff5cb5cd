using FENLEVIA.Zwolnienia.API.Commands;
using FENLEVIA.Zwolnienia.Backend.Infrastructure;
using FENLEVIA.Zwolnienia.Backend.Storage;
using FENLEVIA.Zwolnienia.Backend.Storage.Model;

namespace FENLEVIA.Zwolnienia.Backend.Handlers.Commands
{
    /// <summary>
    /// Stores the user with its certificate; a user of the same name is replaced.
    /// </summary>
    public class CreateUserCommandHandler : GenericCommandHandler<CreateUserCommand>
    {
        private readonly IUserStorage _userStorage;

        public CreateUserCommandHandler(CreateUserCommand command, IUserStorage userStorage)
            : base(command)
        {
            _userStorage = userStorage;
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
        }
    }
}
