/*
 * Looks up a user's certificate data by sending a UserCertificateQuery through the query gateway,
 * with the current session user's name as the default. The session is read on each call, so a user
 * logged in after construction is still picked up.
 */
using FENLEVIA.Zwolnienia.API;
using FENLEVIA.Zwolnienia.API.Cqrs;
using FENLEVIA.Zwolnienia.API.Presentation;
using FENLEVIA.Zwolnienia.API.Queries;
using FENLEVIA.Zwolnienia.Client.Infrastructure.Session;

namespace FENLEVIA.Zwolnienia.Client.Infrastructure.Business.Persistors
{
    public class UserCertificateProvider : IUserCertificateProvider
    {
        private readonly IQueryGateway _queryGateway;
        private readonly ISession _session;

        public UserCertificateProvider(IQueryGateway queryGateway, ISession session)
        {
            _session = session;
            _queryGateway = queryGateway;
        }

        public UserDto Get(string username = null)
        {
            // A null username falls back to the session user's Name; with no session or no user,
            // the query receives null.
            return _queryGateway.Get<UserCertificateQuery, UserDto>(new UserCertificateQuery(username ?? _session?.User?.Name));
        }
    }
}
