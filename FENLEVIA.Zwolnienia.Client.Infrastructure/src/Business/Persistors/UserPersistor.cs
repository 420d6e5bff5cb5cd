/*
 * Saves a user by wrapping every given field in a CreateUserCommand and sending it through the
 * command gateway. Nothing is returned, so any outcome is left to the gateway and its handler.
 */
using System.Security.Cryptography.X509Certificates;
using FENLEVIA.Zwolnienia.API.Commands;
using FENLEVIA.Zwolnienia.API.Cqrs;
using FENLEVIA.Zwolnienia.Client.Infrastructure.Session;

namespace FENLEVIA.Zwolnienia.Client.Infrastructure.Business.Persistors
{
    public class UserPersistor : IUserPersistor
    {
        private readonly ICommandGateway _commandGateway;

        public UserPersistor(ICommandGateway commandGateway)
        {
            _commandGateway = commandGateway;
        }

        /// <summary>
        /// The arguments go into the command in the same order they arrive; the interface calls the
        /// last one subjectName.
        /// </summary>
        public void Save(string username, string pass, string certificateKey, byte[] certificateBytes, string certificateSubjectName)
        {
            _commandGateway.Send(new CreateUserCommand(username, pass,certificateKey, certificateBytes, certificateSubjectName));
        }
    }
}
