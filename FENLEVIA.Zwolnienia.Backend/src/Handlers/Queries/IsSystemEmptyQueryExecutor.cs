/*
 * Answers the system-empty query from the local user store alone, with no insurer session. The
 * result is exactly what IUserStorage.IsEmpty returns.
 */
using FENLEVIA.Zwolnienia.API.Queries;
using FENLEVIA.Zwolnienia.Backend.Infrastructure;
using FENLEVIA.Zwolnienia.Backend.Storage;

namespace FENLEVIA.Zwolnienia.Backend.Handlers.Queries
{
    /// <summary>
    /// The system is empty while no user has been created.
    /// </summary>
    public class IsSystemEmptyQueryExecutor : GenericQueryExecutor<IsSystemEmptyQuery, bool>
    {
        private readonly IUserStorage _userStorage;

        public IsSystemEmptyQueryExecutor(IsSystemEmptyQuery query, IUserStorage userStorage)
            : base(query)
        {
            _userStorage = userStorage;
        }

        protected override bool OnExecuting(IsSystemEmptyQuery query)
        {
            // Nothing is cached, so each execution reads the store again and the answer changes as
            // soon as a user is saved.
            return _userStorage.IsEmpty();
        }
    }
}
