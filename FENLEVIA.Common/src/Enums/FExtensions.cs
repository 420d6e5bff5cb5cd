/*
 * Casts each element of a sequence between nullable TEnum and F<TEnum>, in either direction. The
 * work is done lazily through Select, so nothing runs until the result is enumerated.
 */
using System.Collections.Generic;
using System.Linq;
namespace FENLEVIA.Common.Enums
{
    public static class FExtensions
    {
        public static IEnumerable<F<TEnum>> ToFs<TEnum>(this IEnumerable<TEnum?> source)
            where TEnum : struct, System.IConvertible
        {
            return source.Select((x) => (F<TEnum>)x);
        }
        public static IEnumerable<TEnum?> FromFs<TEnum>(this IEnumerable<F<TEnum>> source)
            where TEnum : struct, System.IConvertible
        {
            return source.Select((x) => (TEnum?)x);
        }
    }
}
