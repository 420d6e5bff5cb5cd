/*
 * Contract listing zla documents connected to the one given by a ZlaIdDto.
 */
using FENLEVIA.Valsatra.Model;

namespace FENLEVIA.Zwolnienia.Client.Infrastructure.Business.Providers
{
    public interface IConnectedZlasProvider
    {
        ZusConnectedZlaDto[] Get(ZlaIdDto zlaId);
    }
}
