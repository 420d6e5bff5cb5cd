/*
 * POST body for ValsatraIssued, which carries only the issued count.
 */
namespace FENLEVIA.Zwolnienia.Server.Api.Models
{
    public class ValsatraIssuedModel
    {
        public int Count { get; set; }
    }
}
