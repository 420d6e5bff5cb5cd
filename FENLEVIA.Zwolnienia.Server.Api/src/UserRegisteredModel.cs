/*
 * Empty POST body sent by UserRegistered, since it carries no fields.
 */
namespace FENLEVIA.Zwolnienia.Server.Api.Models
{
    public class UserRegisteredModel
    {
    }
}
