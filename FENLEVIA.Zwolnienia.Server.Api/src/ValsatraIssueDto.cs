/*
 * One entry from GetValsatraIssues, giving the issuer, the issue time and the count.
 */
using System;

namespace FENLEVIA.Zwolnienia.Server.Api.Models
{
    public class ValsatraIssueDto
    {
        public string IssuerId { get; set; }

        public DateTime IssueDateTime { get; set; }

        public int Count { get; set; }
    }
}
