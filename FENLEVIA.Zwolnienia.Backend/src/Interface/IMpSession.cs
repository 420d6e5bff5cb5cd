using FENLEVIA.Zwolnienia.Server.Api.Clients;

namespace FENLEVIA.Zwolnienia.Backend.Interface
{
    /// <summary>
    /// Session with the vendor's server for the local user's vendor account; gives a client for
    /// its endpoints.
    /// </summary>
    public interface IMpSession
    {
        void Open(string login, string password);

        ValsatraServerClient CreateClient();
    }
}
