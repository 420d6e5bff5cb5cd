/*
 * Pue counterpart of KsiZlasQuery, with the same pagination, context and result type but with
 * ZusZlaPueSorting and ZusZlaPueFiltering.
 */
using FENLEVIA.Valsatra.Model;
using FENLEVIA.Valsatra.Model.Common;
using FENLEVIA.Valsatra.Model.Enums;

namespace FENLEVIA.Zwolnienia.API.Queries
{
    public class PueZlasQuery : ICqrsQuery<ZlaPaginatedResultDto<ZlaDto>>
    {
        public ZusPagination Pagination { get;  }

        public ZusZlaPueSorting Sorting { get;  }

        public ZusZlaPueFiltering Filtering { get;  }

        public AccessContext Context { get; }

        /// <summary>
        /// Stores all four values as given, with no null checks; each property is read-only after
        /// construction.
        /// </summary>
        public PueZlasQuery(
            ZusPagination pagination, 
            ZusZlaPueSorting sorting, 
            ZusZlaPueFiltering filtering, 
            AccessContext context)
        {
            Pagination = pagination;
            Sorting = sorting;
            Filtering = filtering;
            Context = context;
        }
    }
}
