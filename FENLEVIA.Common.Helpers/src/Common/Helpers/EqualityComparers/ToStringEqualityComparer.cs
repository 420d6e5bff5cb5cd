/*
 * Treats two objects as equal when their ToString text matches; two nulls are equal, and a null
 * hashes to 0.
 */
using System.Collections.Generic;

namespace FENLEVIA.Common.Helpers.EqualityComparers
{
    public class ToStringEqualityComparer: IEqualityComparer<object>
    {
        public bool Equals(object x, object y) => x?.ToString() == y?.ToString();

        public int GetHashCode(object obj) => obj?.ToString()?.GetHashCode() ?? 0;
    }
}
