/*
 * Takes one ZusInsuredPerson and yields a single ZlaCompoundPatientSuggestionDto, while
 * ZlaIssuingSuggestionsQuery yields an array of flat suggestions.
 */
using FENLEVIA.Valsatra.Model;
using FENLEVIA.Valsatra.Model.Common;

namespace FENLEVIA.Zwolnienia.API.Queries
{
    public class FindPatientQuery : ICqrsQuery<ZlaCompoundPatientSuggestionDto>
    {
        public ZusInsuredPerson Person { get;  }

        public FindPatientQuery(ZusInsuredPerson person)
        {
            Person = person;
        }
    }
}
