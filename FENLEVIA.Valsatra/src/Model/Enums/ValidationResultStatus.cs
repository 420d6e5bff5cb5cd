/*
 * Validation statuses; Error aliases Negative, and Positive is the zero default.
 */
namespace FENLEVIA.Valsatra.Model.Enums
{
    public enum ValidationResultStatus
    {
        Positive,
        Negative,
        Warning,
        Error = Negative
    }
}
