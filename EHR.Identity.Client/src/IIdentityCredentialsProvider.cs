/*
 * Supplies server URL, client id, secret and scopes for token requests.
 */
namespace EHR.Identity.Client
{
    public interface IIdentityCredentialsProvider
    {
        IdentityClientCredentials GetCredentials();
    }
}
