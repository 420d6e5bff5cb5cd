/*
 * Contract for creating an RSA key pair either in memory or as files.
 */
using FENLEVIA.Encryption.Model;

namespace FENLEVIA.Encryption.Service.Asymmetric
{
    public interface IAsymmetricKeysPairGenerator
    {
        RsaKeysPair Generate();

        void GenerateToFiles(string filePath);
    }
}
