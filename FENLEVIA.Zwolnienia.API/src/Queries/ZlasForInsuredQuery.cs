/*
 * Asks for a paged ZlaDto listing for one ZusInsuredPerson under an AccessContext; it has the same
 * result type as KsiZlasQuery and PueZlasQuery but no sorting or filtering.
 */
using FENLEVIA.Valsatra.Model;
using FENLEVIA.Valsatra.Model.Common;
using FENLEVIA.Valsatra.Model.Enums;

namespace FENLEVIA.Zwolnienia.API.Queries
{
    public class ZlasForInsuredQuery : ICqrsQuery<ZlaPaginatedResultDto<ZlaDto>>
    {
        public ZusInsuredPerson Person { get;  }

        public ZusPagination Pagination { get;  }

        public AccessContext Context { get; }

        /// <summary>
        /// The constructor takes person, then pagination, then context, and checks none of them for
        /// null.
        /// </summary>
        public ZlasForInsuredQuery(
            ZusInsuredPerson person, 
            ZusPagination pagination, 
            AccessContext context)
        {
            Person = person;
            Pagination = pagination;
            Context = context;
        }
    }
}
