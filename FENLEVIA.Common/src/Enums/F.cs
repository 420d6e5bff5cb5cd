namespace FENLEVIA.Common.Enums
{
    /// <summary>
    /// Wraps an optional enum value; converts to and from the nullable value.
    /// </summary>
    public class F<TEnum>
        where TEnum : struct, System.IConvertible
    {
        public F(TEnum? value)
        {
            Value = value;
        }

        public TEnum? Value { get; private set; }

        public static implicit operator F<TEnum>(TEnum? value) => new F<TEnum>(value);
        public static implicit operator TEnum?(F<TEnum> f) => f.Value;
    }
}
