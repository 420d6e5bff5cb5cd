/*
 * Extension helpers for sets; the range and RemoveAll methods return true when at least one
 * element changed the set.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace FENLEVIA.Common.Utils
{
    public static class HashSetUtils
    {
        public static SortedSet<T> ToSortedSet<T>(this IEnumerable<T> source)
        {
            if (source == null)
                throw new ArgumentNullException(nameof(source));
            // An existing SortedSet is returned as is, not copied, so changes show through both
            // references.
            if (source is SortedSet<T>)
                return source as SortedSet<T>;

            var result = new SortedSet<T>(source.ToList());
            return result;
        }

        public static bool AddRange<T>(this ISet<T> set, IEnumerable<T> source)
        {
            var result = false;
            // Add runs before the ||, so no item is skipped once result is true.
            source.ForEach(item => result = set.Add(item) || result);
            return result;
        }

        public static bool RemoveRange<T>(this ISet<T> set, IEnumerable<T> source)
        {
            var result = false;
            source.ForEach(item => result = set.Remove(item) || result);
            return result;
        }

        public static bool RemoveAll<T>(this ISet<T> set, Predicate<T> match)
        {
            var result = false;
            // Matches come from a list snapshot, so removing does not change the collection being
            // enumerated.
            set.ToList().
                Where(item => match(item)).
                ForEach(item => result = set.Remove(item) || result);
            return result;
        }
    }
}
