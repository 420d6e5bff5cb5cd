/*
 * Helpers that pass a value through a function, or test it against a list. MapNull and MapNull2
 * skip the function and return null when the source is null.
 */
using System;
using System.Linq;

namespace FENLEVIA.Common.Extensions
{
    public static class GeneralExtensions
    {
        public static TResult Map<TSource, TResult>(this TSource source, Func<TSource, TResult> transformation) =>
            transformation(source);
        public static TResult MapNull<TSource, TResult>(this TSource source, Func<TSource, TResult> transformation) where TSource : class where TResult : class =>
            source == null ? default(TResult) : transformation(source);
        public static TResult? MapNull<TSource, TResult>(this TSource? source, Func<TSource, TResult> transformation) where TSource: struct where TResult: struct =>
            source == null ? null : (TResult?)transformation(source.Value);

        /// <summary>
        /// This needs a separate name because it has the same parameters as the class MapNull, and
        /// constraints alone cannot tell overloads apart.
        /// </summary>
        public static TResult? MapNull2<TSource, TResult>(this TSource source, Func<TSource, TResult> transformation) where TSource : class where TResult : struct =>
            source == null ? null : (TResult?)transformation(source);
        public static TResult MapNull2<TSource, TResult>(this TSource? source, Func<TSource, TResult> transformation) where TSource : struct where TResult : class =>
            source == null ? null : transformation(source.Value);

        /// <summary>
        /// Equality comes from Contains on the params array; for example, 3.OneOf(1, 3) is true.
        /// </summary>
        public static bool OneOf<T>(this T element, params T[] collection) => collection.Contains(element);
    }
}
