/*
 * Returns every value of an enum type as a typed array, and throws InvalidCastException when the
 * type argument is not an enum.
 */
using System;
using System.Collections;
using System.Linq;

namespace FENLEVIA.Common.Helpers
{
    public static class EnumHelper
    {
        public static TEnum[] GetValues<TEnum>()
        {
            var type = typeof (TEnum);
            if (!type.IsEnum) throw new InvalidCastException("enum");

            var result = ((IEnumerable) Enum.GetValues(type)).Cast<TEnum>().ToArray();
            return result;
        }
    }
}
