/*
 * LINQ-style extensions over composite groupings. Select wraps a grouping node, or each node of a
 * sequence, in a projecting CompositeGrouping. The GroupBy overloads let a composer split a
 * sequence into top-level groups and wrap each group as a CompositeGrouping. The richer composers
 * then project the elements or turn the groups into final results.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace FENLEVIA.Common.Utils
{
    public static class LinqCompositeGroupingUtils
    {
        public static ICompositeGrouping<TElement> Select<TSource, TElement>(this ICompositeGrouping<TSource> source, Func<TSource, TElement> selector)
            => new CompositeGrouping<TSource, TElement>(source, selector);

        /// <summary>
        /// Deferred: each node is wrapped only when the result is enumerated.
        /// </summary>
        public static IEnumerable<ICompositeGrouping<TElement>> Select<TSource, TElement>(this IEnumerable<ICompositeGrouping<TSource>> source, Func<TSource, TElement> selector)
            => Enumerable.Select(source, grouping => grouping.Select(selector));

        /// <summary>
        /// Each top-level group is wrapped together with the same composer, which the node uses to
        /// build its children.
        /// </summary>
        public static IEnumerable<ICompositeGrouping<TSource>> GroupBy<TSource>(this IEnumerable<TSource> source, IGroupComposer<TSource> composer)
            => composer.GroupBy(source).Select(grouping => new CompositeGrouping<TSource>(grouping, composer));

        /// <summary>
        /// The cast to IGroupComposer&lt;TSource&gt; picks the plain grouping overload instead of
        /// calling this one again.
        /// </summary>
        public static IEnumerable<ICompositeGrouping<TElement>> GroupBy<TSource, TElement>(this IEnumerable<TSource> source, IGroupComposer<TSource, TElement> composer)
            => composer.SelectElements(source.GroupBy((IGroupComposer<TSource>)composer));

        public static IEnumerable<TResult> GroupBy<TSource, TResult>(this IEnumerable<TSource> source, IGroupComposerResult<TSource, TResult> composer)
            => composer.SelectResult(source.GroupBy((IGroupComposer<TSource>)composer));

        /// <summary>
        /// The as-cast picks the element-projecting overload, so its groups are what the composer
        /// shapes into results.
        /// </summary>
        public static IEnumerable<TResult> GroupBy<TSource, TElement, TResult>(this IEnumerable<TSource> source, IGroupComposerResult<TSource, TElement, TResult> composer)
            => composer.SelectResult(source.GroupBy(composer as IGroupComposer<TSource, TElement>));
    }
}
