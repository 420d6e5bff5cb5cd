/*
 * Request body for the issue listing: paging plus an optional date range.
 */
using System;

namespace FENLEVIA.Zwolnienia.Server.Api.Models
{
    public class GetValsatraIssuesRequestModel : PaginatedRequestModel
    {
        public DateTime? FromDate { get; set; }

        public DateTime? ToDate { get; set; }
    }
}
