using FENLEVIA.Zwolnienia.Server.Api.Clients;

namespace FENLEVIA.Zwolnienia.Backend.Interface
{
    /// <summary>
    /// Session with the vendor's server; gives a client for its endpoints.
    /// </summary>
    public interface IMpSession
    {
        ValsatraServerClient CreateClient();
    }
}
