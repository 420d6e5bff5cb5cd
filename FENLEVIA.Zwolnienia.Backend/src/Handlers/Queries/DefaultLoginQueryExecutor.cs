/*
 * Query executor returning the stored default login wrapped in a DefaultLoginPageDto.
 */
using FENLEVIA.Zwolnienia.API.Model;
using FENLEVIA.Zwolnienia.API.Queries;
using FENLEVIA.Zwolnienia.Backend.Infrastructure;
using FENLEVIA.Zwolnienia.Backend.Storage;

namespace FENLEVIA.Zwolnienia.Backend.Handlers.Queries
{
    public class DefaultLoginQueryExecutor : GenericQueryExecutor<DefaultLoginQuery, DefaultLoginPageDto>
    {
        private readonly IDefaultLoginPageStorage _storage;

        public DefaultLoginQueryExecutor(DefaultLoginQuery query, IDefaultLoginPageStorage storage)
            : base(query)
        {
            _storage = storage;
        }

        protected override DefaultLoginPageDto OnExecuting(DefaultLoginQuery query)
        {
            // If Get returns null, the null-conditional gives a DTO with a null login instead of
            // an exception.
            return new DefaultLoginPageDto(_storage.Get()?.Login);
        }
    }
}
