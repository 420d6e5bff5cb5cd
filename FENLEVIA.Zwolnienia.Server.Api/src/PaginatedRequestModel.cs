/*
 * Shared paging fields inherited by the GetUsers and GetValsatraIssues request bodies.
 */
namespace FENLEVIA.Zwolnienia.Server.Api.Models
{
    public class PaginatedRequestModel
    {
        public int PageNo { get; set; }

        public int PageSize { get; set; }
    }
}
