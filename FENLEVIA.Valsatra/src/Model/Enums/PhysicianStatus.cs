/*
 * Physician status values, with Unknown as the zero default.
 */
namespace FENLEVIA.Valsatra.Model.Enums
{
    public enum PhysicianStatus
    {
        Unknown,
        ApplicationMade,
        CanIssueZla,
        IssuingZlaNotPermitted
    }
}
