namespace FENLEVIA.Common.Enums
{
    /// <summary>
    /// Wraps an enum value; converts to and from the value.
    /// </summary>
    public class E<TEnum>
        where TEnum : struct, System.IConvertible
    {
        public E(TEnum value)
        {
            Value = value;
        }

        public TEnum Value { get; private set; }

        public static implicit operator E<TEnum>(TEnum value) => new E<TEnum>(value);
        public static implicit operator TEnum(E<TEnum> e) => e.Value;
    }
}
