/*
 * Helpers for reflection and number types: default values, checks on the boxed numeric kind, and a
 * cached display form of generic type names without the arity marker.
 */
using System;
using System.Collections.Generic;

namespace FENLEVIA.Common.Utils
{
    public static class TypeUtils
    {
        /// <summary>
        /// Maps each generic type to its cleaned name; it is read and filled only inside
        /// LockedInvoke.
        /// </summary>
        private static Dictionary<Type, string> _cleanTypeStrings = new Dictionary<Type, string>();

        public static object GetDefaultValue(this Type type)
        {
            // Value types yield a boxed default, such as 0 for int or false for bool; reference
            // types yield null.
            return type.IsValueType ? Activator.CreateInstance(type) : null;
        }

        public static bool IsInteger(object value)
        {
            // Only the eight built-in integer types count; char, bool and enums return false, as
            // does null.
            return value is sbyte || value is short || value is int || value is long ||
                    value is byte || value is ushort || value is uint || value is ulong;
        }

        public static bool IsFloat(object value)
        {
            return value is float || value is double || value is decimal;
        }

        public static bool IsNumeric(object value)
        {
            // Accepts exactly the union of the IsInteger and IsFloat types.
            if (value is byte || value is short || value is int || value is long ||
                value is sbyte || value is ushort || value is uint || value is ulong ||
                value is decimal || value is double || value is float)
                return true;
            return false;
        }

        public static string ToCleanGenericString(this Type type)
        {
            string result = type.ToString();
            // Non-generic types return ToString() unchanged and skip the cache.
            if (type.IsGenericType)
                _cleanTypeStrings.LockedInvoke(() =>
                {
                    if (!_cleanTypeStrings.ContainsKey(type))
                        _cleanTypeStrings.Add(type, result.Remove(result.IndexOf('`'), result.IndexOf('[') - result.IndexOf('`')));
                    result = _cleanTypeStrings[type];
                });
            return result;
        }
    }
}
