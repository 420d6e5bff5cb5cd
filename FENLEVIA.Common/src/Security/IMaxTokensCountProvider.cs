/*
 * Supplies a nullable maximum token count, so an implementation may return no value.
 */
namespace FENLEVIA.Common.Security
{
    public interface IMaxTokensCountProvider
    {
        int? GetMaxTokensCount();
    }
}
