/*
 * Contract that extracts a person from free text into a PersonExtractionResultCDto.
 */
using FENLEVIA.Zwolnienia.Client.Infrastructure.Model;

namespace FENLEVIA.Zwolnienia.Client.Infrastructure.Business
{
    public interface IPersonIdentifierExtractor
    {
        PersonExtractionResultCDto ExtractPerson(string text);
    }
}
