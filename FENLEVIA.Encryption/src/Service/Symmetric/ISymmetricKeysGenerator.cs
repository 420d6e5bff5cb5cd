/*
 * Contract for producing a random symmetric key and IV as raw bytes or Base64 strings.
 */
namespace FENLEVIA.Encryption.Service.Symmetric
{
    public interface ISymmetricKeysGenerator
    {
        byte[] GenerateKeyBytes();
        string GenerateKey();
        byte[] GenerateIvBytes();
        string GenerateIv();
    }
}
