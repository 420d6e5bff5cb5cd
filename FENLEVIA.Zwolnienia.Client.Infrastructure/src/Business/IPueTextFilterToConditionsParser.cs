/*
 * Contract turning free text into ZusZlaPueFiltering conditions, the filter that GetPue accepts.
 */
using FENLEVIA.Valsatra.Model.Common;

namespace FENLEVIA.Zwolnienia.Client.Infrastructure.Business
{
    public interface IPueTextFilterToConditionsParser
    {
        ZusZlaPueFiltering Parse(string text);
    }
}
