/*
 * Returns an array of count document id strings.
 */
namespace FENLEVIA.Valsatra.Interfaces
{
    public interface IUniqueDocumentIdsProvider
    {
        string[] Get(int count);
    }
}
