/*
 * Print status values from Draft through Removed, with Draft as the default.
 */
namespace FENLEVIA.Valsatra.Model.Enums
{
    public enum ZlaPrintStatus
    {
        Draft,
        Verified,
        Printed,
        Used,
        Sent,
        Canceled,
        Removed
    }
}
