/*
 * Builds client credentials from the assembly's embedded resource EHR.Identity.Client.mp.token.
 * The resource is read as text and split on ';' into server URL, client id, secret and scopes, in
 * that order. The resource is reread on every call. Fewer than four parts throws
 * IndexOutOfRangeException.
 */
namespace EHR.Identity.Client
{
    using System.Configuration;
    using System.IO;

    public class EmbededResourceIdentityCredentialsProvider : IIdentityCredentialsProvider
    {
        public IdentityClientCredentials GetCredentials()
        {
            var executingAssembly = System.Reflection.Assembly.GetExecutingAssembly();
            var fileStream = executingAssembly.GetManifestResourceStream($"EHR.Identity.Client.mp.token");

            string fileContent = null;
            using (var reader = new StreamReader(fileStream))
            {
                fileContent = reader.ReadToEnd();
            }

            var splitted = fileContent.Split(';');

            // The IdentityServerUrl setting, where given, points the token requests elsewhere.
            return new IdentityClientCredentials(ConfigurationManager.AppSettings["IdentityServerUrl"] ?? splitted[0], splitted[1], splitted[2], splitted[3]);
        }
    }
}
