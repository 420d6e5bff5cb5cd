/*
 * Casts each element of a sequence between TEnum and E<TEnum>, in either direction. The work is
 * done lazily through Select, so nothing runs until the result is enumerated.
 */
using System.Collections.Generic;
using System.Linq;

namespace FENLEVIA.Common.Enums
{
    public static class EExtensions
    {
        public static IEnumerable<E<TEnum>> ToEs<TEnum>(this IEnumerable<TEnum> source)
            where TEnum : struct, System.IConvertible
        {
            return source.Select((x) => (E<TEnum>)x);
        }
        public static IEnumerable<TEnum> FromEs<TEnum>(this IEnumerable<E<TEnum>> source)
            where TEnum : struct, System.IConvertible
        {
            return source.Select((x) => (TEnum)x);
        }
    }
}
