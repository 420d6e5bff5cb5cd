using System;
using System.Collections.Generic;
using System.Linq;

namespace FENLEVIA.Common.Utils
{
	public static class LinqEnumerableUtils
	{
		public static void ForEach<T>(this IEnumerable<T> source, Action<T> action)
		{
			foreach (var item in source)
				action(item);
		}

		/// <summary>
		/// Walks a list copy of the source with an Iteration per item; setting Break stops the walk.
		/// </summary>
		public static void ForEach<T>(this IEnumerable<T> source, Action<Iteration<T>> action)
		{
			var items = source.ToList();
			for (var i = 0; i < items.Count; i++)
			{
				var iteration = new Iteration<T>(items, i > 0 ? items[i - 1] : default(T), items[i], i, items.Count, i < items.Count - 1 ? items[i + 1] : default(T));
				action(iteration);
				if (iteration.Break)
					break;
			}
		}

		/// <summary>
		/// Consecutive groups of size items; the last may be shorter.
		/// </summary>
		public static IEnumerable<IEnumerable<T>> GroupBy<T>(this IEnumerable<T> source, int size)
			=> source.Select((item, index) => new { item, index }).GroupBy(x => x.index / size, x => x.item);

		/// <summary>
		/// Appends value until the sequence has count items.
		/// </summary>
		public static IEnumerable<byte> Fill(this IEnumerable<byte> source, byte value, int count)
		{
			var items = source.ToList();
			while (items.Count < count)
				items.Add(value);
			return items;
		}

		public static T AggregateOrDefault<T>(this IEnumerable<T> source, Func<T, T, T> func) => source.Any() ? source.Aggregate(func) : default(T);

		public static bool AnyIntersect<T>(this IEnumerable<T> first, IEnumerable<T> second) => first.Intersect(second).Any();
	}
}
