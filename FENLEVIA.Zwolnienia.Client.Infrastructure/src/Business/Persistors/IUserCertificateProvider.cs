/*
 * Contract fetching a UserDto by username; UserCertificateProvider treats a null name as the
 * session user.
 */
using FENLEVIA.Zwolnienia.API.Presentation;

namespace FENLEVIA.Zwolnienia.Client.Infrastructure.Business.Persistors
{
    public interface IUserCertificateProvider
    {
        UserDto Get(string username = null);
    }
}
