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
        IsEmpty
    }
}
