/*
 * Contract returning a single bool telling whether the system is empty.
 */
namespace FENLEVIA.Zwolnienia.Client.Infrastructure.Business.Providers
{
    public interface IIsSystemEmptyProvider
    {
        bool Get();
    }
}
