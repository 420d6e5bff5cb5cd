/*
 * Checks whether a value is valid for its enum type. Plain enums need the value to be a defined
 * member, while Flags enums accept any combination of bits from defined members.
 */
using System;
using System.Linq;
using System.Reflection;
namespace FENLEVIA.Common.Enums
{
    public static class EnumUtils
    {
        public static bool IsCorrectValue<TEnum>(TEnum value)
        {
            if (!typeof(TEnum).IsDefined(typeof(FlagsAttribute)))
            {
                return ValidateSimple(value);
            }
            return ValidateFlags(value);
        }

        private static bool ValidateSimple<TEnum>(TEnum value)
        {
            return Enum.IsDefined(typeof(TEnum), value);
        }

        private static bool ValidateFlags<TEnum>(TEnum value)
        {
            ulong flagsValue;
            try
            {
                flagsValue = Convert.ToUInt64(value);
            }
            catch (OverflowException)
            {
                // Negative underlying values overflow the conversion and count as invalid.
                return false;
            }
            var enumValues = GetFlags<TEnum>();
            // Every bit covered by a defined member is cleared, so any remainder is an undefined
            // bit. For example, with members 1 and 2, the value 7 leaves 4 and fails.
            foreach(var enumValue in enumValues)
            {
                flagsValue = flagsValue.RemoveFlag(enumValue);
            }
            if(flagsValue == 0UL)
            {
                // Zero is valid only if the enum defines a zero member.
                return Convert.ToUInt64(value) != 0UL || enumValues.Contains(0UL);
            }
            return false;
        }

        private static ulong[] GetFlags<TEnum>() 
            => Enum.GetValues(typeof(TEnum)).Cast<TEnum>().Select(x => Convert.ToUInt64(x)).ToArray();

        private static ulong RemoveFlag(this ulong value, ulong flag)
            => value & ~flag;
    }
}
