namespace FENLEVIA.Zwolnienia.Client.Infrastructure.Session
{
    /// <summary>
    /// The logged-in user for the running application; one instance is shared by the whole client.
    /// </summary>
    public class Session : ISession
    {
        public UserClaims User { get; private set; }

        public void CreateSession(UserClaims user)
        {
            User = user;
        }
    }
}
