/*
 * Stores a single session data value, with get, set and clear.
 */
namespace FENLEVIA.Valsatra.Session
{
    public interface IZlaSessionStorage
    {
        ZlaSessionData Get();

        void Set(ZlaSessionData data);

        void Clear();
    }
}
