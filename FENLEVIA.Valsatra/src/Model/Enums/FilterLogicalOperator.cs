/*
 * Nine distinct filter operators; the other names alias them with equal values, so Like and
 * Contains, or IsNull and IsEmpty, cannot be told apart.
 */
namespace FENLEVIA.Valsatra.Model.Enums
{
    public enum FilterLogicalOperator
    {
        EqualTo,
        IsNotEmpty,
        LessThan,
        LessThanOrEqualTo,
        LargerThan,
        LargerThanOrEqualTo,
        Contains,
        StartsWith,
        IsEmpty,
        Equal = EqualTo,
        Equals = EqualTo,
        GreaterThan = LargerThan,
        LesserThan = LessThan,
        IsNull = IsEmpty,
        IsNotNull = IsNotEmpty,
        Like = Contains
    }
}
