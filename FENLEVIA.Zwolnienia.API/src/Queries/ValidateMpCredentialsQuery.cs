/*
 * Carries a user name and password and yields a bool; unlike MpAccountValidationQuery, the
 * credentials travel with the query.
 */
namespace FENLEVIA.Zwolnienia.API.Queries
{
    public class ValidateMpCredentialsQuery : ICqrsQuery<bool>
    {
        public string Username { get; }
        public string Password { get; }

        public ValidateMpCredentialsQuery(string username, string password)
        {
            Username = username;
            Password = password;
        }
    }
}
