namespace EHR.Identity.Client
{
    using System.Net.Http;
    using System.Threading.Tasks;

    /// <summary>
    /// Cache for EHR API token
    /// </summary>
    public interface IIdentityTokenCache
    {
        /// <summary>
        /// Null when no user is signed in or when a refresh has failed.
        /// </summary>
        EhrApiAccessToken AccessToken { get; }

        /// <summary>
        /// Sets the bearer header on the client, refreshing the token first if it has expired.
        /// </summary>
        void Authenticate(HttpClient client);

        Task AuthenticateAsync(HttpClient client);
    }
}
