/*
 * Looks up a local user by login and returns the user name with a certificate built from the
 * stored PFX bytes and password. No insurer session is involved.
 */
using System.Security.Cryptography.X509Certificates;
using FENLEVIA.Zwolnienia.API.Presentation;
using FENLEVIA.Zwolnienia.API.Queries;
using FENLEVIA.Zwolnienia.Backend.Infrastructure;
using FENLEVIA.Zwolnienia.Backend.Storage;
using FENLEVIA.Zwolnienia.Backend.Storage.Model;

namespace FENLEVIA.Zwolnienia.Backend.Handlers.Queries
{
    /// <summary>
    /// Opens the stored certificate with its stored password; null for an unknown user.
    /// </summary>
    public class UserCertificateQueryExecutor : GenericQueryExecutor<UserCertificateQuery, UserDto>
    {
        private readonly IUserStorage _userStorage;

        public UserCertificateQueryExecutor(UserCertificateQuery query, IUserStorage userStorage)
            : base(query)
        {
            _userStorage = userStorage;
        }

        protected override UserDto OnExecuting(UserCertificateQuery query)
        {
            User user = _userStorage.Get(query.Login);
            if (user == null)
            {
                return null;
            }

            // X509Certificate2 decodes the PKCS#12 bytes using CertificateKey as the password. A
            // wrong password or corrupt bytes make it throw CryptographicException, which leaves
            // the executor uncaught, and each call builds a new certificate object.
            return new UserDto(user.Username, new X509Certificate2(user.Certificate, user.CertificateKey));
        }
    }
}
