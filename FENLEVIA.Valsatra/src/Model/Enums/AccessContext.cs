/*
 * Five distinct access contexts; MyMP, Office and User equal Search, and ReadOnly equals Issuing.
 */
namespace FENLEVIA.Valsatra.Model.Enums
{
    public enum AccessContext
    {
        Issuing,
        Search,
        CancelationDetails,
        IssueDetails,
        PayerDetails,
        MyMP = Search,
        Office = Search,
        User = Search,
        ReadOnly = Issuing
    }
}
