/*
 * Contract that checks one identifier string and returns its validity as a boolean.
 */
namespace FENLEVIA.Common.Validator
{
    public interface IIdentifierValidator
    {
        bool Validate(string identifierValue);
    }
}
