/*
 * Contract returning the workplaces wrapped in a WorkplacesDto.
 */
using FENLEVIA.Zwolnienia.API.Model;

namespace FENLEVIA.Zwolnienia.Client.Infrastructure.Business.Providers
{
    public interface IWorkplacesProvider
    {
        WorkplacesDto GetWorkplaces();
    }
}
