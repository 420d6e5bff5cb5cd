/*
 * Takes free search text and yields a ZlaPaginatedResultDto of ZusStatisticalDiseaseCodeDto; the
 * query itself carries no page settings.
 */
using FENLEVIA.Valsatra.Model;

namespace FENLEVIA.Zwolnienia.API.Queries
{
    public class Icd10Query : ICqrsQuery<ZlaPaginatedResultDto<ZusStatisticalDiseaseCodeDto>>
    {
        public string SearchText { get; }

        public Icd10Query(string searchText)
        {
            SearchText = searchText;
        }
    }
}
