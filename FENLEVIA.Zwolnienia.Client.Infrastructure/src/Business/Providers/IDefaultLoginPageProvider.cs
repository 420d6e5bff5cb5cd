/*
 * Contract returning a DefaultLoginPageDto with the stored default login page data.
 */
using FENLEVIA.Zwolnienia.API.Model;

namespace FENLEVIA.Zwolnienia.Client.Infrastructure.Business.Providers
{
    public interface IDefaultLoginPageProvider
    {
        DefaultLoginPageDto Get();
    }
}
