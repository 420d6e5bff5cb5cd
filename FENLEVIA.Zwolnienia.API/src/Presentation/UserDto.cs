/*
 * Result of UserCertificateQuery that pairs a user name with an X509Certificate2.
 */
using System.Security.Cryptography.X509Certificates;

namespace FENLEVIA.Zwolnienia.API.Presentation
{
    public class UserDto
    {
        public string Username { get;  }

        /// <summary>
        /// Holds the reference passed in; this DTO does not copy the certificate and does not
        /// dispose of it.
        /// </summary>
        public X509Certificate2 Certificate { get; }

        public UserDto(string username, X509Certificate2 certificate)
        {
            Username = username;
            Certificate = certificate;
        }
    }
}
