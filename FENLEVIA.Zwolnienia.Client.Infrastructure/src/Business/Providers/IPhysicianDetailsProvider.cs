/*
 * Contract returning ZlaPhysicianDetailsDto without taking any arguments.
 */
using FENLEVIA.Valsatra.Model;

namespace FENLEVIA.Zwolnienia.Client.Infrastructure.Business.Providers
{
    public interface IPhysicianDetailsProvider
    {
        ZlaPhysicianDetailsDto Get();
    }
}
