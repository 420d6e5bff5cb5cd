/*
 * Contract for loading an X509Certificate2 from a path using a key string.
 */
using System.Security.Cryptography.X509Certificates;

namespace FENLEVIA.Zwolnienia.Client.Infrastructure.Business
{
    public interface ICertificateReader
    {
        X509Certificate2 Read(string path, string key);
    }
}
