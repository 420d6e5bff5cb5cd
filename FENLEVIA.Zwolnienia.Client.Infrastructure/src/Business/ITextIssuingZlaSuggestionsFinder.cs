/*
 * Contract returning arrays of flat zla suggestions, found either from free text or from a
 * ZusInsuredPerson.
 */
using FENLEVIA.Valsatra.Model;
using FENLEVIA.Valsatra.Model.Common;

namespace FENLEVIA.Zwolnienia.Client.Infrastructure.Business
{
    public interface ITextIssuingZlaSuggestionsFinder
    {
        ZlaFlatSuggestionDto[] Find(string text);

        ZlaFlatSuggestionDto[] Find(ZusInsuredPerson person);
    }
}
