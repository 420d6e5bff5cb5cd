/*
 * Issue modes Live and Alternative; Inside is an alias of Live.
 */
namespace FENLEVIA.Valsatra.Model.Enums
{
    public enum IssueMode
    {
        Live,
        Alternative,
        Inside = Live
    }
}
