/*
 * Holds the current user's claims, which CreateSession sets; UserCertificateProvider reads
 * User.Name from it.
 */
namespace FENLEVIA.Zwolnienia.Client.Infrastructure.Session
{
    public interface ISession
    {
        UserClaims User { get; }

        void CreateSession(UserClaims user);
    }
}
