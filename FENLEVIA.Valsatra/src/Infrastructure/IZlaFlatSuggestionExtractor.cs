/*
 * Turns a compound patient suggestion and insured person into flat suggestion records.
 */
using FENLEVIA.Valsatra.Model;
using FENLEVIA.Valsatra.Model.Common;

namespace FENLEVIA.Valsatra.Infrastructure
{
    public interface IZlaFlatSuggestionExtractor
    {
        ZlaFlatSuggestionDto[] Extract(ZlaCompoundPatientSuggestionDto compound, ZusInsuredPerson personId);
    }
}
