/*
 * Severity of a validation entry: error or warning.
 */
namespace FENLEVIA.Valsatra.Model.Enums
{
    public enum ValidationResultEntryLevel
    {
        Error,
        Warning
    }
}
