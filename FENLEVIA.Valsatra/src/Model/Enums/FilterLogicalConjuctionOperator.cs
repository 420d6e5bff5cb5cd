/*
 * Filter conjunctions; AND is an alias equal to And.
 */
namespace FENLEVIA.Valsatra.Model.Enums
{
    public enum FilterLogicalConjuctionOperator
    {
        And,
        Or,
        AND = And
    }
}
