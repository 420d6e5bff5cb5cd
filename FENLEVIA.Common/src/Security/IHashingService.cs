/*
 * Contract that turns a plain string into a hash byte array.
 */
namespace FENLEVIA.Common.Security
{
    public interface IHashingService
    {
        byte[] Hash(string plainValue);
    }
}
