/*
 * Contract returning an array of MpValsatraMessageDto messages.
 */
using FENLEVIA.Zwolnienia.API.Model;

namespace FENLEVIA.Zwolnienia.Client.Infrastructure.Business.Providers
{
    public interface IMpValsaTraMessagesProvider
    {
        MpValsatraMessageDto[] Get();
    }
}
