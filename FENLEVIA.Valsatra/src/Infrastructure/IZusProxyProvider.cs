/*
 * Creates instances of the generated zuschannelgabinetowezla proxy channel type.
 */
using FENLEVIA.Valsatra.GeneratedProxies._2019_09_20;

namespace FENLEVIA.Valsatra.Infrastructure
{
    public interface IZusProxyProvider
    {
        zuschannelgabinetowezla Create();
    }
}
