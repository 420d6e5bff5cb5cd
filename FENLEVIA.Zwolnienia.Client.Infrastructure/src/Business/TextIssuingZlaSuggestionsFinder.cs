/*
 * Finds issuing suggestions for an insured person, taken either from free text parsed by the
 * identifier extractor or from a ready person object. The person is sent as a
 * ZlaIssuingSuggestionsQuery through the query gateway. Missing input gives an empty array, not
 * null.
 */
using FENLEVIA.Valsatra.Model;
using FENLEVIA.Valsatra.Model.Common;
using FENLEVIA.Zwolnienia.API.Cqrs;
using FENLEVIA.Zwolnienia.API.Queries;

namespace FENLEVIA.Zwolnienia.Client.Infrastructure.Business
{
    public class TextIssuingZlaSuggestionsFinder : ITextIssuingZlaSuggestionsFinder
    {
        private readonly IQueryGateway _queryGateway;
        private readonly IPersonIdentifierExtractor _idExtractor;

        public TextIssuingZlaSuggestionsFinder(IQueryGateway queryGateway, IPersonIdentifierExtractor idExtractor)
        {
            _queryGateway = queryGateway;
            _idExtractor = idExtractor;
        }
        public ZlaFlatSuggestionDto[] Find(string text)
        {
            var person = _idExtractor.ExtractPerson(text);
            if (person == null)
            {
                return new ZlaFlatSuggestionDto[0];
            }
            // Text whose identifier fails both validators still reaches the query, carried as the
            // person's second identifier.
            return Find(person?.Person);
        }

        public ZlaFlatSuggestionDto[] Find(ZusInsuredPerson person)
        {
            if (person == null)
            {
                return new ZlaFlatSuggestionDto[0];
            }
            return _queryGateway.Get<ZlaIssuingSuggestionsQuery, ZlaFlatSuggestionDto[]>(new ZlaIssuingSuggestionsQuery(person));
        }
    }
}
