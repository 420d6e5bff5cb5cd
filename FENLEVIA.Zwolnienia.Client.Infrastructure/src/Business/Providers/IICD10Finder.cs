/*
 * Contract searching ICD-10 statistical disease codes by text, returning a paginated result.
 */
using FENLEVIA.Valsatra.Model;

namespace FENLEVIA.Zwolnienia.Client.Infrastructure.Business.Providers
{
    public interface IIcd10Finder
    {
        ZlaPaginatedResultDto<ZusStatisticalDiseaseCodeDto> Find(string searchText);
    }
}
