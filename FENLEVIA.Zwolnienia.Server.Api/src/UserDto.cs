/*
 * User returned by GetUsers, together with its registration records.
 */
namespace FENLEVIA.Zwolnienia.Server.Api.Models
{
    public class UserDto
    {
        public string Id { get; set; }
        public UserRegistrationDto[] Registrations { get; set; }
    }
}
