using FENLEVIA.Valsatra.Model.Common;

namespace FENLEVIA.Zwolnienia.Client.Infrastructure.Model
{
    /// <summary>
    /// The person read from a search text, with which of its identifiers proved valid.
    /// </summary>
    public class PersonExtractionResultCDto
    {
        public ZusInsuredPerson Person { get; }
        public bool IsPeselValid { get; }
        public bool IsPassportValid { get; }

        public PersonExtractionResultCDto(ZusInsuredPerson person, bool isPeselValid, bool isPassportValid)
        {
            Person = person;
            IsPeselValid = isPeselValid;
            IsPassportValid = isPassportValid;
        }
    }
}
