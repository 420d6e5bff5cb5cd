/*
 * Takes one ZusInsuredPerson and yields ZlaFlatSuggestionDto[]; FindPatientQuery takes the same
 * input but returns one compound suggestion.
 */
using FENLEVIA.Valsatra.Model;
using FENLEVIA.Valsatra.Model.Common;

namespace FENLEVIA.Zwolnienia.API.Queries
{
    public class ZlaIssuingSuggestionsQuery : ICqrsQuery<ZlaFlatSuggestionDto[]>
    {
        public ZusInsuredPerson Person { get;  }

        public ZlaIssuingSuggestionsQuery(ZusInsuredPerson person)
        {
            Person = person;
        }
    }
}
