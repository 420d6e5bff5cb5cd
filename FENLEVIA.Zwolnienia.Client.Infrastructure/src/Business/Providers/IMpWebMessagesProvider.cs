/*
 * Contract returning an array of MpNewsDto news items.
 */
using FENLEVIA.Zwolnienia.API.Model;

namespace FENLEVIA.Zwolnienia.Client.Infrastructure.Business.Providers
{
    public interface IMpWebMessagesProvider
    {
        MpNewsDto[] Get();
    }
}
