/*
 * Stores byte blobs under the returned string ids, for later reading and removal.
 */
namespace FENLEVIA.Common.Serialization
{
    public interface IBlobStorage
    {
        string Store(byte[] blob);
        byte[] GetBlob(string id);
        void Remove(string id);
    }
}
