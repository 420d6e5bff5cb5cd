using FENLEVIA.Zwolnienia.Backend.Storage.Model;

namespace FENLEVIA.Zwolnienia.Backend.Storage
{
    public interface IDefaultLoginPageStorage
    {
        /// <summary>
        /// Null when nothing has been stored yet.
        /// </summary>
        DefaultLoginPage Get();

        void Save(DefaultLoginPage page);
    }
}
