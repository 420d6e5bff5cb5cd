/*
 * Extension helpers for lists: neighbour lookup, copying, slicing, chunking, removal, rotation,
 * and "retrieve" operations that read items and then remove them from the source. Sublist goes
 * through the local IList Skip, which clamps a negative start to zero. Both Sublist overloads and
 * the counted RetrieveFirst and RetrieveLast therefore tolerate out-of-range starts and counts.
 * The single-item Retrieve variants instead throw when the index lies outside the list, which
 * includes any empty list.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace FENLEVIA.Common.Utils
{
	public static class ListUtils
    {
		/// <summary>
		/// Returns null when the item is absent (IndexOf gives -1) or is the last element; the
		/// lookup uses the list's own equality.
		/// </summary>
		public static T NextTo<T>(this IList<T> list, T item) where T : class
		{
            if (list == null) throw new ArgumentNullException(nameof(list));

            T result = default;

            var index = list.IndexOf(item);

			if (index >= 0 && index < list.Count - 1)
				result = list[index + 1];

			return result;
		}

		/// <summary>
		/// Returns null when the item is absent or is the first element.
		/// </summary>
		public static T PreviousTo<T>(this IList<T> list, T item) where T : class
		{
            if (list == null) throw new ArgumentNullException(nameof(list));

            T result = default;

            var index = list.IndexOf(item);

			if (index > 0)
				result = list[index - 1];

			return result;
		}

		public static List<T> Clone<T>(this IList<T> list) where T : ICloneable
		{
            if (list == null) throw new ArgumentNullException(nameof(list));

            var result = new List<T>();

			list.ForEach(item => result.Add((T)item.Clone()));

			return result;
		}

		public static List<T> Sublist<T>(this IList<T> list, int start)
		{
            if (list == null) throw new ArgumentNullException(nameof(list));

            // A start past the end makes the count negative, which still yields an empty list
            // rather than an exception.
            var result = list.Sublist(start, list.Count - start);

			return result;
		}

		public static List<T> Sublist<T>(this IList<T> list, int start, int count)
		{
            if (list == null) throw new ArgumentNullException(nameof(list));

            // This binds to the IList Skip defined below, not Enumerable.Skip, so a negative start
            // reads from index zero.
            var result = list.Skip(start).ToList();

			if (result.Count > count)
				result = result.Take(count).ToList();

			return result;
		}

		public static List<List<T>> Split<T>(this IList<T> list, int length)
		{
            if (list == null) throw new ArgumentNullException(nameof(list));

            // Items are keyed by index divided by length: with length 3, indexes 0..6 give keys
            // 0,0,0,1,1,1,2 and chunks [a,b,c],[d,e,f],[g], so the last chunk holds the remainder.
            var result = list.Select((x, i) => new { Index = i, Value = x })
                             .GroupBy(x => (x.Index - x.Index % length) / length)
                             .Select(group => group.Select(x => x.Value).ToList()).ToList();

			return result;
		}

		public static bool RemoveFirst<T>(this IList<T> list)
		{
			var result = list.RemoveFirst(item => true);

			return result;
		}

		public static bool RemoveFirst<T>(this IList<T> list, Predicate<T> match)
		{
            var result = false;

			// Returns false without touching the list when nothing matches; otherwise it removes
			// the first item equal to the first match.
			if (list.Any(item => match(item)))
				result = list.Remove(list.First(item => match(item)));
            
			return result;
		}

		public static void RemoveRange<T>(this IList<T> list, IEnumerable<T> values)
		{
            if (list == null) throw new ArgumentNullException(nameof(list));

            values.ForEach(value => list.Remove(value));
		}

		public static void RemoveDuplicates<T>(this IList<T> list)
		{
			// The copy must be built before Clear, otherwise the distinct sequence would read an
			// emptied list; Distinct keeps each first occurrence in its original order.
			var temp = list.ToList().Distinct().ToList();

			list.Clear();

			temp.ForEach(item => list.Add(item));
		}

		public static IEnumerable<T> Skip<T>(this IList<T> list, int count)
		{
            if (list == null) throw new ArgumentNullException(nameof(list));

            if (!(count > 0)) count = 0;

			for (int index = count; index < list.Count; index++)
                yield return list[index];
		}

		public static List<T> ShiftLeft<T>(this List<T> list, int count)
		{
            if (list == null) throw new ArgumentNullException(nameof(list));

            // When count reaches or exceeds the length, the same instance comes back; otherwise a
            // new list is built, e.g. [1,2,3,4,5] shifted by 2 gives [3,4,5,1,2].
            if (!(list.Count > count)) return list;

            var result = list.GetRange(count, list.Count - count);

			result.AddRange(list.GetRange(0, count));

			return result;
		}

		public static List<T> ShiftRight<T>(this List<T> list, int count)
		{
            if (list == null) throw new ArgumentNullException(nameof(list));

            if (!(list.Count > count)) return list;

            // Takes the last count items first, so [1,2,3,4,5] shifted by 2 gives [4,5,1,2,3].
            var result = list.GetRange(list.Count - count, count);

			result.AddRange(list.GetRange(0, list.Count - count));

			return result;
		}

		public static T RetrieveFirst<T>(this List<T> list)
		{
            var result = list.Retrieve(0);

			return result;
		}

		public static List<T> RetrieveFirst<T>(this List<T> list, int count)
		{
            var result = list.Sublist(0, count);

			// Math.Min keeps RemoveRange within bounds when fewer than count items remain.
			list.RemoveRange(0, Math.Min(count, list.Count));

			return result;
		}

		public static T RetrieveLast<T>(this List<T> list)
		{
            var result = list.Retrieve(list.Count - 1);

			return result;
		}

		public static List<T> RetrieveLast<T>(this List<T> list, int count)
		{
            // With 3 items and count 5 the start is -2, which Skip clamps to 0, so all 3 items are
            // returned and then removed.
            var result = list.Sublist(list.Count - count, count);

			list.RemoveRange(list.Count - Math.Min(count, list.Count), Math.Min(count, list.Count));

			return result;
		}

		public static T Retrieve<T>(this List<T> list, int index)
		{
            if (list == null) throw new ArgumentNullException(nameof(list));

            // RetrieveFirst and RetrieveLast on an empty list arrive here with index 0 or -1 and
            // throw.
            if (index < 0 || index > list.Count - 1) throw new ArgumentOutOfRangeException(nameof(index));

            var result = list[index];

			list.RemoveAt(index);

			return result;
		}
	}
}
