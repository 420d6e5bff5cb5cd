/*
 * Contract storing a login string as the default for the login page.
 */
namespace FENLEVIA.Zwolnienia.Client.Infrastructure.Business.Persistors
{
    public interface IDefaultLoginPagePersistor
    {
        void SaveDefaultLogin(string login);
    }
}
