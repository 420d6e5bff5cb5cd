using FENLEVIA.Zwolnienia.API.Queries;
using FENLEVIA.Zwolnienia.Backend.Infrastructure;
using FENLEVIA.Zwolnienia.Backend.Interface;
using Mp.Zwolnienia.Versioning;

namespace FENLEVIA.Zwolnienia.Backend.Vendor
{
    /// <summary>
    /// The newest version published on the vendor's server; null when it publishes none.
    /// </summary>
    public class NewestAvailableVersionQueryExecutor : GenericMpSessionAwareQueryExecutor<NewestAvailableVersionQuery, ValsatraVersion>
    {
        public NewestAvailableVersionQueryExecutor(NewestAvailableVersionQuery query, IMpSession mpSession)
            : base(query, mpSession)
        {
        }

        protected override ValsatraVersion OnExecuting(NewestAvailableVersionQuery query)
        {
            return CreateClient().GetLatestValsatraVersion();
        }
    }
}
