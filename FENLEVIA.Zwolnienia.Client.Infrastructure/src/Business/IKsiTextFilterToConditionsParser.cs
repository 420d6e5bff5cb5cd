/*
 * Contract turning free text into ZusZlaKsiFiltering conditions, the filter that GetKsi accepts.
 */
using FENLEVIA.Valsatra.Model.Common;

namespace FENLEVIA.Zwolnienia.Client.Infrastructure.Business
{
    public interface IKsiTextFilterToConditionsParser
    {
        ZusZlaKsiFiltering Parse(string text);
    }
}
