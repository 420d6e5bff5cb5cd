/*
 * Cancelation reasons: invalid date or wrong data.
 */
namespace FENLEVIA.Valsatra.Model.Enums
{
    public enum CancelationReason
    {
        InvalidDate,
        WrongData
    }
}
