/*
 * Contract reporting cancellation possibilities for the given ids as an array.
 */
using FENLEVIA.Valsatra.Model;

namespace FENLEVIA.Zwolnienia.Client.Infrastructure.Business.Providers
{
    public interface IZlaCancellationPossibilityProvider
    {
        ZusCancellationPossibilityDto[] Get(params ZlaIdDto[] ids);
    }
}
