/*
 * Contract listing cancellation reasons as ZusCancellationReasonDto items.
 */
using FENLEVIA.Valsatra.Model;

namespace FENLEVIA.Zwolnienia.Client.Infrastructure.Business.Providers
{
    public interface IZlaCancellationReasonsProvider
    {
        ZusCancellationReasonDto[] Get();
    }
}
