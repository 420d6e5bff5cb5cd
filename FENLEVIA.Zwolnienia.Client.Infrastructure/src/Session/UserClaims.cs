/*
 * Stores the name given to the constructor as a read-only value that cannot change afterwards.
 */
namespace FENLEVIA.Zwolnienia.Client.Infrastructure.Session
{
    public class UserClaims
    {
        //
        // Właściwości
        //
        public string Name { get; }

        //
        // Konstruktory
        //
        public UserClaims(string username)
        {
            // The username is stored as given, including null or empty values.
            Name = username;
        }
    }
}
