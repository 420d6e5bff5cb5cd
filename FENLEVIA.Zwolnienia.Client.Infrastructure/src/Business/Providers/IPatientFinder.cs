/*
 * Contract looking up a compound patient suggestion for a given ZusInsuredPerson.
 */
using FENLEVIA.Valsatra.Model;
using FENLEVIA.Valsatra.Model.Common;

namespace FENLEVIA.Zwolnienia.Client.Infrastructure.Business.Providers
{
    public interface IPatientFinder
    {
        ZlaCompoundPatientSuggestionDto Get(ZusInsuredPerson person);
    }
}
