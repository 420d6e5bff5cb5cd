/*
 * Keeps a single session object in a field for the lifetime of the instance; Clear sets it back to
 * null.
 */
namespace FENLEVIA.Valsatra.Session
{
    public class InMemoryZlaSessionStorage: IZlaSessionStorage
    {
        public ZlaSessionData _data;

        public ZlaSessionData Get()
            => _data;

        public void Set(ZlaSessionData data)
            => _data = data;

        public void Clear()
            => _data = null;
    }
}
