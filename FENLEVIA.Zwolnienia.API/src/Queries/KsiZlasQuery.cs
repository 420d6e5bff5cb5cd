/*
 * Carries pagination, Ksi sorting and filtering, and an access context for a paged ZlaDto listing;
 * PueZlasQuery has the same shape with Pue types, and both return ZlaPaginatedResultDto<ZlaDto>.
 */
using FENLEVIA.Valsatra.Model;
using FENLEVIA.Valsatra.Model.Common;
using FENLEVIA.Valsatra.Model.Enums;

namespace FENLEVIA.Zwolnienia.API.Queries
{
    public class KsiZlasQuery : ICqrsQuery<ZlaPaginatedResultDto<ZlaDto>>
    {
        public ZusPagination Pagination { get;  }

        public ZusZlaKsiSorting Sorting { get;  }

        public ZusZlaKsiFiltering Filtering { get;  }

        public AccessContext Context { get; }

        /// <summary>
        /// No argument is checked, so null values are stored unchanged.
        /// </summary>
        public KsiZlasQuery(
            ZusPagination pagination, 
            ZusZlaKsiSorting sorting, 
            ZusZlaKsiFiltering filtering, 
            AccessContext context)
        {
            Pagination = pagination;
            Sorting = sorting;
            Filtering = filtering;
            Context = context;
        }
    }
}
