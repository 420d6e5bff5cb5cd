/*
 * Request body for GetUsers, carrying only the inherited paging fields.
 */
namespace FENLEVIA.Zwolnienia.Server.Api.Models
{
    public class GetUsersRequestModel : PaginatedRequestModel
    {
    }
}
