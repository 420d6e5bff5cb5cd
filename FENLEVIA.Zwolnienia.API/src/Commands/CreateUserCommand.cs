/*
 * Immutable bundle of a new user's name, password and certificate data, all set once in the
 * constructor before the command goes to ICommandGateway.Send.
 */
namespace FENLEVIA.Zwolnienia.API.Commands
{
    public class CreateUserCommand : ICqrsCommand
    {
        public string Username { get;  }

        public string Password { get;  }

        public string CertificateKey { get;  }

        /// <summary>
        /// The array reference is kept as given, so if the caller later changes its bytes, this
        /// property shows the changes.
        /// </summary>
        public byte[] Certificate { get;  }

        public string CertificateSubjectName { get;  }

        public CreateUserCommand(string username, string password, string certificateKey, byte[] certificate, string certificateSubjectName)
        {
            Username = username;
            Password = password;
            CertificateKey = certificateKey;
            Certificate = certificate;
            CertificateSubjectName = certificateSubjectName;
        }
    }
}
