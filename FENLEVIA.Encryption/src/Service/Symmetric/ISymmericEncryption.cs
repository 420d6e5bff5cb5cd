/*
 * Contract for symmetric encryption with byte and Base64-string overloads; the string forms take a
 * Base64 key, IV and ciphertext, and DecryptBytes returns plain text.
 */
namespace FENLEVIA.Encryption.Service.Symmetric
{
    public interface ISymmericEncryption
    {
        byte[] EncryptBytes(string message, byte[] key, byte[] iv);
        string Encrypt(string message, string key, string iv);
        string DecryptBytes(byte[] message, byte[] key, byte[] iv);
        string Decrypt(string encryptedMessage, string key, string iv);
    }
}
