/*
 * Extension methods that run common projection, filtering, set and aggregate patterns over
 * IQueryable sources. Each one chains standard query operators, and the ones that return a scalar
 * run the query straight away. Several build on one another: the Single selectors and the first
 * CountDistinct go through SelectDistinct, and Union(item) and the sequence Union go through
 * UnionNullable. The SelectUnion overloads in turn rely on the sequence Union. The OrDefault
 * aggregates put DefaultIfEmpty before Sum, Max or Min, so an empty source is aggregated over one
 * default element instead of none.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
namespace FENLEVIA.Common.Utils
{
	public static class LinqQueryableUtils
	{
		
		
		/// <summary>
		/// Distinct runs before SingleOrDefault, so rows that project to the same value count once.
		/// Three rows all mapping to 5 return 5, while rows mapping to 5 and 6 make SingleOrDefault
		/// throw.
		/// </summary>
		public static S SelectSingleOrDefault<T, S>(this IQueryable<T> source, Expression<Func<T, S>> selector)
		{
			S result = source.SelectDistinct(selector).SingleOrDefault();
			return result;
		}
		
		
		/// <summary>
		/// Unlike the Single variants, no Distinct is applied here, so the first projected value is
		/// taken in whatever order the source supplies.
		/// </summary>
		public static S SelectFirstOrDefault<T, S>(this IQueryable<T> source, Expression<Func<T, S>> selector)
		{
			S result = source.Select(selector).FirstOrDefault();
			return result;
		}

		
		public static S SelectLastOrDefault<T, S>(this IQueryable<T> source, Expression<Func<T, S>> selector)
		{
			S result = source.Select(selector).LastOrDefault();
			return result;
		}
		
		
		/// <summary>
		/// Works like SelectSingleOrDefault, except that Single also throws when the source has no
		/// rows at all.
		/// </summary>
		public static S SelectSingle<T, S>(this IQueryable<T> source, Expression<Func<T, S>> selector)
		{
			S result = source.SelectDistinct(selector).Single();
			return result;
		}
		
		
		public static S SelectFirst<T, S>(this IQueryable<T> source, Expression<Func<T, S>> selector)
		{
			S result = source.Select(selector).First();
			return result;
		}

		
		public static S SelectLast<T, S>(this IQueryable<T> source, Expression<Func<T, S>> selector)
		{
			S result = source.Select(selector).Last();
			return result;
		}

		
		/// <summary>
		/// Counts distinct projected values, so rows projecting 1, 1 and 2 give 2.
		/// </summary>
		public static int CountDistinct<T, S>(this IQueryable<T> source, Expression<Func<T, S>> selector)
		{
			int result = source.SelectDistinct(selector).Count();
			return result;
		}
		/// <summary>
		/// Distinct applies to whole elements before the predicate filters them. S does not appear
		/// in the parameters, so it cannot be inferred and callers must supply both type arguments.
		/// </summary>
		public static int CountDistinct<T, S>(this IQueryable<T> source, Expression<Func<T, bool>> predicate)
		{
			int result = source.Distinct().Count(predicate);
			return result;
		}
		
		
		public static IQueryable<S> SelectDistinct<T, S>(this IQueryable<T> source, Expression<Func<T, S>> selector)
		{
			IQueryable<S> result = source.Select(selector).Distinct();
			return result;
		}
		
		
		/// <summary>
		/// Each source element is mapped to its own query, and the mapped queries are merged by the
		/// Union overload that takes a sequence of queries.
		/// </summary>
		public static IQueryable<S> SelectUnion<T, S>(this IEnumerable<T> source, Func<T, IQueryable<S>> selector)
		{
			IQueryable<S> result = source.Select(selector).Union();
			return result;
		}
		/// <summary>
		/// Each query is handed to selector as an IEnumerable&lt;T&gt;, and the queries it returns
		/// are merged the same way as in the overload above.
		/// </summary>
		public static IQueryable<S> SelectUnion<T, S>(this IEnumerable<IQueryable<T>> source, Func<IEnumerable<T>, IQueryable<S>> selector)
		{
			IQueryable<S> result = source.Select(selector).Union();
			return result;
		}

		/// <summary>
		/// Builds one chain from a predicate per item, starting from the first item's predicate
		/// rather than from a constant. For items a, b and c the filter is p(a) joined through
		/// OrElse with p(b), then with p(c). With no items, query stays null and the x =&gt; false
		/// fallback returns no rows, so Where never receives null.
		/// </summary>
		public static IQueryable<T> Where<T, S>(this IQueryable<T> source, IEnumerable<S> predicatesObjects, Func<S, Expression<Func<T, bool>>> predicate)
		{
			Expression<Func<T, bool>> query = null;
			predicatesObjects.ForEach(order =>
			{
				query = query == null ? predicate(order) : query.OrElse<T>(predicate(order));
			});
			return source.Where(query == null ? x => false : query);
		}
		/// <summary>
		/// A null predicate leaves the source unfiltered rather than passing null on to Where.
		/// </summary>
		public static IQueryable<T> WhereNullable<T>(this IQueryable<T> source, Expression<Func<T, bool>> predicate)
		{
			if (!object.ReferenceEquals(predicate, null)) source = source.Where(predicate);
			return source;
		}
		
		
		/// <summary>
		/// The predicate receives each element together with its position and is projected to one
		/// bool per element before the results are checked. An empty source gives true.
		/// </summary>
		public static bool All<T>(this IQueryable<T> source, Expression<Func<T, int, bool>> predicate)
		{
			bool result = source.Select(predicate).All(value => value);
			return result;
		}
		
		
		/// <summary>
		/// Uses the same indexed projection as All above; an empty source gives false.
		/// </summary>
		public static bool Any<T>(this IQueryable<T> source, Expression<Func<T, int, bool>> predicate)
		{
			bool result = source.Select(predicate).Any(value => value);
			return result;
		}
		
		
		/// <summary>
		/// True when the two queries share at least one element under the equality used by
		/// Intersect.
		/// </summary>
		public static bool AnyIntersect<T>(this IQueryable<T> first, IQueryable<T> second)
		{
			bool result = first.Intersect(second).Any();
			return result;
		}
		
		
		/// <summary>
		/// True when first holds an element that is absent from second, so an empty first gives
		/// false.
		/// </summary>
		public static bool AnyExcept<T>(this IQueryable<T> first, IQueryable<T> second)
		{
			bool result = first.Except(second).Any();
			return result;
		}
		
		
		/// <summary>
		/// Appends item as a one-element array and keeps duplicates, whereas Union(item) below
		/// removes them.
		/// </summary>
		public static IQueryable<TSource> Concat<TSource>(this IQueryable<TSource> source, TSource item)
		{
			IQueryable<TSource> result = source.Concat(new TSource[] { item });
			return result;
		}
		
		
		/// <summary>
		/// The item is wrapped with AsQueryable so it can go through UnionNullable. Because that
		/// array is never null, a non-null source always gets a set union.
		/// </summary>
		public static IQueryable<TSource> Union<TSource>(this IQueryable<TSource> source, TSource item)
		{
			IQueryable<TSource> result = source.UnionNullable(new TSource[] { item }.AsQueryable());
			return result;
		}
		
		
		/// <summary>
		/// When either side is null the other side is returned as is, so null with null gives null.
		/// A set union is built only when both sides exist.
		/// </summary>
		public static IQueryable<TSource> UnionNullable<TSource>(this IQueryable<TSource> first, IQueryable<TSource> second)
		{
			if (first is null)
				return second;
			if (second is null)
				return first;
			return first.Union(second);
		}
		
		
		/// <summary>
		/// Folds the queries pairwise through UnionNullable, so a null entry just yields the other
		/// operand. If the fold gives null, the fallback flattens the non-null queries in memory
		/// with SelectMany and wraps them with AsQueryable. That result keeps duplicates and no
		/// longer uses the original query provider.
		/// </summary>
		public static IQueryable<TSource> Union<TSource>(this IEnumerable<IQueryable<TSource>> source)
		{
			IQueryable<TSource> result = source.AggregateOrDefault((x, y) => x.UnionNullable(y));
			if (result is null)
				result = source.Where(x => x != null).SelectMany(x => x).AsQueryable();
			return result;
		}
		/// <summary>
		/// The sequence is merged first and source2 is then added; a null source2 leaves the merged
		/// result unchanged.
		/// </summary>
		public static IQueryable<TSource> Union<TSource>(this IEnumerable<IQueryable<TSource>> source, IQueryable<TSource> source2)
		{
			IQueryable<TSource> result = source.Union().UnionNullable(source2);
			return result;
		}

		/// <summary>
		/// DefaultIfEmpty gives TimeSpanUtils.Sum a single TimeSpan.Zero when the source is empty.
		/// </summary>
		public static TimeSpan SumOrDefault(this IQueryable<TimeSpan> source)
		{
			return TimeSpanUtils.Sum(source.DefaultIfEmpty());
		}
		/// <summary>
		/// An empty source becomes a single 0 before Sum, so the result is 0 rather than a sum over
		/// nothing. The overloads down to the defaultValue versions repeat this pattern for each
		/// numeric type, with or without a selector.
		/// </summary>
		public static int SumOrDefault(this IQueryable<int> source)
		{
			return source.DefaultIfEmpty().Sum();
		}
		public static long SumOrDefault(this IQueryable<long> source)
		{
			return source.DefaultIfEmpty().Sum();
		}
		public static float SumOrDefault(this IQueryable<float> source)
		{
			return source.DefaultIfEmpty().Sum();
		}
		public static float? SumOrDefault(this IQueryable<float?> source)
		{
			return source.DefaultIfEmpty().Sum();
		}
		public static double SumOrDefault(this IQueryable<double> source)
		{
			return source.DefaultIfEmpty().Sum();
		}
		public static double? SumOrDefault(this IQueryable<double?> source)
		{
			return source.DefaultIfEmpty().Sum();
		}
		public static decimal SumOrDefault(this IQueryable<decimal> source)
		{
			return source.DefaultIfEmpty().Sum();
		}
		public static decimal? SumOrDefault(this IQueryable<decimal?> source)
		{
			return source.DefaultIfEmpty().Sum();
		}
		public static int? SumOrDefault(this IQueryable<int?> source)
		{
			return source.DefaultIfEmpty().Sum();
		}
		public static long? SumOrDefault(this IQueryable<long?> source)
		{
			return source.DefaultIfEmpty().Sum();
		}
		/// <summary>
		/// The selector is applied inside the query before DefaultIfEmpty, so an empty source still
		/// yields one TimeSpan.Zero.
		/// </summary>
		public static TimeSpan SumOrDefault<TSource>(this IQueryable<TSource> source, Expression<Func<TSource, TimeSpan>> selector)
		{
			return TimeSpanUtils.Sum(source.Select(selector).DefaultIfEmpty());
		}
		public static int? SumOrDefault<TSource>(this IQueryable<TSource> source, Expression<Func<TSource, int?>> selector)
		{
			return source.Select(selector).DefaultIfEmpty().Sum();
		}
		public static decimal SumOrDefault<TSource>(this IQueryable<TSource> source, Expression<Func<TSource, decimal>> selector)
		{
			return source.Select(selector).DefaultIfEmpty().Sum();
		}
		public static double? SumOrDefault<TSource>(this IQueryable<TSource> source, Expression<Func<TSource, double?>> selector)
		{
			return source.Select(selector).DefaultIfEmpty().Sum();
		}
		public static double SumOrDefault<TSource>(this IQueryable<TSource> source, Expression<Func<TSource, double>> selector)
		{
			return source.Select(selector).DefaultIfEmpty().Sum();
		}
		public static float? SumOrDefault<TSource>(this IQueryable<TSource> source, Expression<Func<TSource, float?>> selector)
		{
			return source.Select(selector).DefaultIfEmpty().Sum();
		}
		public static float SumOrDefault<TSource>(this IQueryable<TSource> source, Expression<Func<TSource, float>> selector)
		{
			return source.Select(selector).DefaultIfEmpty().Sum();
		}
		public static long? SumOrDefault<TSource>(this IQueryable<TSource> source, Expression<Func<TSource, long?>> selector)
		{
			return source.Select(selector).DefaultIfEmpty().Sum();
		}
		public static long SumOrDefault<TSource>(this IQueryable<TSource> source, Expression<Func<TSource, long>> selector)
		{
			return source.Select(selector).DefaultIfEmpty().Sum();
		}
		public static int SumOrDefault<TSource>(this IQueryable<TSource> source, Expression<Func<TSource, int>> selector)
		{
			return source.Select(selector).DefaultIfEmpty().Sum();
		}
		public static decimal? SumOrDefault<TSource>(this IQueryable<TSource> source, Expression<Func<TSource, decimal?>> selector)
		{
			return source.Select(selector).DefaultIfEmpty().Sum();
		}
		/// <summary>
		/// The fallback appears only when the source is empty. An empty source with defaultValue 5
		/// sums to 5, while values 2 and 4 sum to 6 and the 5 is ignored.
		/// </summary>
		public static int SumOrDefault(this IQueryable<int> source, int defaultValue)
		{
			return source.DefaultIfEmpty(defaultValue).Sum();
		}
		public static long SumOrDefault(this IQueryable<long> source, long defaultValue)
		{
			return source.DefaultIfEmpty(defaultValue).Sum();
		}
		public static float SumOrDefault(this IQueryable<float> source, float defaultValue)
		{
			return source.DefaultIfEmpty(defaultValue).Sum();
		}
		public static float? SumOrDefault(this IQueryable<float?> source, float? defaultValue)
		{
			return source.DefaultIfEmpty(defaultValue).Sum();
		}
		public static double SumOrDefault(this IQueryable<double> source, double defaultValue)
		{
			return source.DefaultIfEmpty(defaultValue).Sum();
		}
		public static double? SumOrDefault(this IQueryable<double?> source, double? defaultValue)
		{
			return source.DefaultIfEmpty(defaultValue).Sum();
		}
		public static decimal SumOrDefault(this IQueryable<decimal> source, decimal defaultValue)
		{
			return source.DefaultIfEmpty(defaultValue).Sum();
		}
		public static decimal? SumOrDefault(this IQueryable<decimal?> source, decimal? defaultValue)
		{
			return source.DefaultIfEmpty(defaultValue).Sum();
		}
		public static int? SumOrDefault(this IQueryable<int?> source, int? defaultValue)
		{
			return source.DefaultIfEmpty(defaultValue).Sum();
		}
		public static long? SumOrDefault(this IQueryable<long?> source, long? defaultValue)
		{
			return source.DefaultIfEmpty(defaultValue).Sum();
		}
		/// <summary>
		/// These overloads apply the selector first; defaultValue then stands in only for an empty
		/// projection, as in the overloads above.
		/// </summary>
		public static int? SumOrDefault<TSource>(this IQueryable<TSource> source, Expression<Func<TSource, int?>> selector, int? defaultValue)
		{
			return source.Select(selector).DefaultIfEmpty(defaultValue).Sum();
		}
		public static decimal SumOrDefault<TSource>(this IQueryable<TSource> source, Expression<Func<TSource, decimal>> selector, decimal defaultValue)
		{
			return source.Select(selector).DefaultIfEmpty(defaultValue).Sum();
		}
		public static double? SumOrDefault<TSource>(this IQueryable<TSource> source, Expression<Func<TSource, double?>> selector, double? defaultValue)
		{
			return source.Select(selector).DefaultIfEmpty(defaultValue).Sum();
		}
		public static double SumOrDefault<TSource>(this IQueryable<TSource> source, Expression<Func<TSource, double>> selector, double defaultValue)
		{
			return source.Select(selector).DefaultIfEmpty(defaultValue).Sum();
		}
		public static float? SumOrDefault<TSource>(this IQueryable<TSource> source, Expression<Func<TSource, float?>> selector, float? defaultValue)
		{
			return source.Select(selector).DefaultIfEmpty(defaultValue).Sum();
		}
		public static float SumOrDefault<TSource>(this IQueryable<TSource> source, Expression<Func<TSource, float>> selector, float defaultValue)
		{
			return source.Select(selector).DefaultIfEmpty(defaultValue).Sum();
		}
		public static long? SumOrDefault<TSource>(this IQueryable<TSource> source, Expression<Func<TSource, long?>> selector, long? defaultValue)
		{
			return source.Select(selector).DefaultIfEmpty(defaultValue).Sum();
		}
		public static long SumOrDefault<TSource>(this IQueryable<TSource> source, Expression<Func<TSource, long>> selector, long defaultValue)
		{
			return source.Select(selector).DefaultIfEmpty(defaultValue).Sum();
		}
		public static int SumOrDefault<TSource>(this IQueryable<TSource> source, Expression<Func<TSource, int>> selector, int defaultValue)
		{
			return source.Select(selector).DefaultIfEmpty(defaultValue).Sum();
		}
		public static decimal? SumOrDefault<TSource>(this IQueryable<TSource> source, Expression<Func<TSource, decimal?>> selector, decimal? defaultValue)
		{
			return source.Select(selector).DefaultIfEmpty(defaultValue).Sum();
		}
		/// <summary>
		/// DefaultIfEmpty keeps Max from running over an empty sequence, so the result is
		/// default(TSource), such as 0 for int or null for a reference type.
		/// </summary>
		public static TSource MaxOrDefault<TSource>(this IQueryable<TSource> source)
		{
			return source.DefaultIfEmpty().Max();
		}
		public static TResult MaxOrDefault<TSource, TResult>(this IQueryable<TSource> source, Expression<Func<TSource, TResult>> selector)
		{
			return source.Select(selector).DefaultIfEmpty().Max();
		}
		/// <summary>
		/// The fallback exists only for an empty source and is never compared with real values:
		/// values 3 and 7 with defaultValue 10 give 7, not 10.
		/// </summary>
		public static TSource MaxOrDefault<TSource>(this IQueryable<TSource> source, TSource defaultValue)
		{
			return source.DefaultIfEmpty(defaultValue).Max();
		}
		public static TResult MaxOrDefault<TSource, TResult>(this IQueryable<TSource> source, Expression<Func<TSource, TResult>> selector, TResult defaultValue)
		{
			return source.Select(selector).DefaultIfEmpty(defaultValue).Max();
		}
		/// <summary>
		/// Min follows the same pattern, so an empty int source gives 0.
		/// </summary>
		public static TSource MinOrDefault<TSource>(this IQueryable<TSource> source)
		{
			return source.DefaultIfEmpty().Min();
		}
		public static TResult MinOrDefault<TSource, TResult>(this IQueryable<TSource> source, Expression<Func<TSource, TResult>> selector)
		{
			return source.Select(selector).DefaultIfEmpty().Min();
		}
		/// <summary>
		/// Values 3 and 7 with defaultValue 1 give 3, because the fallback is only used when there
		/// are no values at all.
		/// </summary>
		public static TSource MinOrDefault<TSource>(this IQueryable<TSource> source, TSource defaultValue)
		{
			return source.DefaultIfEmpty(defaultValue).Min();
		}
		public static TResult MinOrDefault<TSource, TResult>(this IQueryable<TSource> source, Expression<Func<TSource, TResult>> selector, TResult defaultValue)
		{
			return source.Select(selector).DefaultIfEmpty(defaultValue).Min();
		}
	}
}
