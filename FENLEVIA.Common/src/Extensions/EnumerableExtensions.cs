/*
 * LINQ-style helpers over IEnumerable<T>. Batch and ForEach are lazy iterators, so their bodies,
 * including argument errors, run only as the result is enumerated; DoForEach, ContainsDuplicates
 * and ToCounts consume the source immediately. Several helpers funnel into others:
 * DoForEach(Action<T>) delegates to the indexed overload, FirstOrNull without a predicate passes
 * one that accepts everything, and ToHashSet projects and then calls MPToHashSet.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;

namespace FENLEVIA.Common.Extensions
{
	public static class EnumerableExtensions
	{
		/// <summary>
		/// Splits the source into consecutive chunks: with five items and batchSize 2 the result is
		/// [a,b], [c,d], [e]. A batchSize of 0 never equals the incremented counter, so everything
		/// lands in one chunk.
		/// </summary>
		public static IEnumerable<IEnumerable<T>> Batch<T>(this IEnumerable<T> enumerable, int batchSize)
		{
			var enumerator = enumerable.GetEnumerator();
			var count = 0;
			var list = new List<T>(batchSize);

			while (enumerator.MoveNext())
			{
				list.Add(enumerator.Current);
				if (++count == batchSize)
				{
					yield return list;
					// A fresh list is needed because the yielded one is already held by the
					// caller; reusing it would change a chunk after it was handed out.
					list = new List<T>(batchSize);
					count = 0;
				}
			}

			// Emits the trailing partial chunk; an empty source yields no chunks at all.
			if (list.Count > 0)
			{
				yield return list;
			}
		}

		public static HashSet<T> MPToHashSet<T>(this IEnumerable<T> source)
		{
			return new HashSet<T>(source);
		}

		public static HashSet<T> ToHashSet<T, S>(this IEnumerable<S> source, Func<S, T> func)
		{
			return source.Select(x => func.Invoke(x)).MPToHashSet();
		}

		public static IEnumerable<T> ToEnumerable<T>(this T source)
		{
			return Enumerable.Repeat(source, 1);
		}

		public static IEnumerable<T> AppendMany<T>(this IEnumerable<T> source, params T[] items)
		{
			return source.Concat(items);
		}

		public static IEnumerable<T> NullToEmpty<T>(this IEnumerable<T>? source)
		{
			return source ?? Enumerable.Empty<T>();
		}

		/// <summary>
		/// The action runs only as each element is pulled, so a result that is never enumerated
		/// runs nothing.
		/// </summary>
		public static IEnumerable<T> ForEach<T>(this IEnumerable<T> source, Action<T> action)
		{
			foreach (var element in source)
			{
				action.Invoke(element);
				yield return element;
			}
		}

		public static void DoForEach<T>(this IEnumerable<T> source, Action<T> action)
		{
			source.DoForEach((x, _) => action.Invoke(x));
		}

		/// <summary>
		/// Passes a zero-based index to the action and returns how many elements were visited.
		/// </summary>
		public static int DoForEach<T>(this IEnumerable<T> source, Action<T, int> action)
		{
			var counter = 0;
			foreach (var element in source)
			{
				action.Invoke(element, counter++);
			}
			return counter;
		}

		public static bool ContainsDuplicates<T>(this IEnumerable<T> source)
		{
			var foundAlready = new HashSet<T>();
			foreach (var s in source)
			{
				// HashSet.Add returns false for an element already seen, so the scan stops at the
				// first repeat.
				if (!foundAlready.Add(s))
				{
					return true;
				}
			}

			return false;
		}

		/// <summary>
		/// Counts are computed once, up front; later changes to the source are not reflected, and
		/// values never seen count as 0.
		/// </summary>
		public static Func<T, int> ToCounts<T>(this IEnumerable<T> source)
		{
			var dict = source.GroupBy(x => x).ToDictionary(x => x.Key, x => x.Count());
			return x => dict.ContainsKey(x) ? dict[x] : 0;
		}

		public static bool IsEmpty<T>(this IEnumerable<T> source)
		{
			return !source.Any();
		}

		public static T? FirstOrNull<T>(this IEnumerable<T> source) where T : struct
		{
			return source.FirstOrNull(_ => true);
		}

		public static T? FirstOrNull<T>(this IEnumerable<T> source, Func<T, bool> predicate) where T : struct
		{
			// Wrapping in T? before FirstOrDefault makes an empty match give null instead of
			// default(T), so a real 0 stays distinguishable.
			return source.Where(predicate).Select(x => x.ToNullable()).FirstOrDefault();
		}

		public static IEnumerable<T> DistinctBy<T, S>(this IEnumerable<T> source, Func<T, S> func)
		{
			// GroupBy keeps first-appearance order, so the earliest element for each key survives,
			// in original order.
			return source.GroupBy(func).Select(x => x.First());
		}

		public static IEnumerable<T> Order<T>(this IEnumerable<T> source)
		{
			return source.OrderBy(x => x);
		}

		public static IEnumerable<T> OrderDescending<T>(this IEnumerable<T> source)
		{
			return source.OrderByDescending(x => x);
		}

		public static ConcurrentDictionary<TKey, TElement> ToConcurrentDictionary<TSource, TKey, TElement>(this IEnumerable<TSource> source, Func<TSource, TKey> keySelector, Func<TSource, TElement> elementSelector)
		{
			// Duplicate keys make the ConcurrentDictionary constructor throw ArgumentException.
			return new ConcurrentDictionary<TKey, TElement>(source.Select(x => new KeyValuePair<TKey, TElement>(keySelector.Invoke(x), elementSelector.Invoke(x))));
		}
	}
}
