/*
 * Turns free text into an insured-person identifier. Text that passes PESEL validation becomes the
 * person's first identifier; any other text becomes the second. Flags record which validator
 * accepted it.
 */
using FENLEVIA.Valsatra.Model.Common;
using FENLEVIA.Zwolnienia.Client.Infrastructure.Model;
using FENLEVIA.Zwolnienia.Client.Infrastructure.Validation;

namespace FENLEVIA.Zwolnienia.Client.Infrastructure.Business
{
    public class PersonIdentifierExtractor : IPersonIdentifierExtractor
    {
        private readonly PeselValidator _peselValidator;
        private readonly PolishPassportValidator _passportValidator;
        public PersonIdentifierExtractor()
        {
            _peselValidator = new PeselValidator();
            _passportValidator = new PolishPassportValidator();
        }
        public PersonExtractionResultCDto ExtractPerson(string text)
        {
            // Null, empty or whitespace-only text yields null instead of a result object.
            if (string.IsNullOrWhiteSpace(text))
            {
                return null;
            }
            // Trim removes outer whitespace and Replace removes inner spaces only, so ' 123 456 '
            // becomes '123456' but an inner tab stays.
            var trimmed = text.Trim().Replace(" ", string.Empty);
            var isId = _peselValidator.Validate(trimmed);
            var isPassportId = _passportValidator.Validate(trimmed);
            if (isId)
            {
                return new PersonExtractionResultCDto(new ZusInsuredPerson(trimmed, null), true, false);
            }
            // Text that fails PESEL is still kept as the second identifier, even when the passport
            // validator rejects it too; isId is always false here.
            return new PersonExtractionResultCDto(new ZusInsuredPerson(null, trimmed), isId, isPassportId);
        }
    }
}
