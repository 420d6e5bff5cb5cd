using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace FENLEVIA.Common.Extensions
{
    public static class IEnumerableExtensions
    {
        /// <summary>
        /// Search collection and replace first occurance of 'old' instance with 'new' instance. The rest of collection is not iterated.
        /// </summary>
        public static IEnumerable<T> Replace<T>(this IEnumerable<T> collection, T old, T @new)
        {
            if (collection == null)
            {
                throw new ArgumentNullException(nameof(collection));
            }

            // If old is absent, @new is appended at the end. Elements are compared with Equals on
            // the element, so a null element throws; the source is enumerated twice.
            return collection.TakeWhile(i => !i.Equals(old)).Concat(new[] { @new }).Concat(collection.SkipWhile(i => !i.Equals(old)).Skip(1));
        }

        /// <summary>
        /// Null when the item is not found; comparison uses object.Equals, so null items match
        /// null.
        /// </summary>
        public static int? IndexOf<T>(this IEnumerable<T> collection, T item) => collection.Select((element, index) => new { Element = element, Index = index })
                .FirstOrDefault(pair => object.Equals(pair.Element, item))?.Index;

        public static IEnumerable<T?> AsNullable<T>(this IEnumerable<T> collection) where T : struct => collection?.Cast<T?>();

        public static void DisposeAll(this IEnumerable<IDisposable> collection)
        {
            if (collection == null)
            {
                return;
            }

            foreach (var item in collection)
            {
                // Null entries are skipped rather than throwing.
                item?.Dispose();
            }
        }

        /// <summary>
        /// Returns default(T) or next element after first element that is equal to provided current item (determined by <see cref="Equals(object)">)
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="current">Current item</param>
        public static T NextOrDefault<T>(this IEnumerable<T> source, T current) => source.SkipWhile(i => i != null ? !i.Equals(current) : current != null).Skip(1).FirstOrDefault();

        /// <summary>
        /// With an always-true predicate this gives the element right before current, or default
        /// when current is first or absent.
        /// </summary>
        public static T PreviousOrDefault<T>(this IEnumerable<T> source, T current) => source.PreviousOrDefault(current, p => true);

        /// <summary>
        /// Returns last element matching predicate that is before first element that is equal to provided current item (determined by <see cref="Equals(object)">)
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="current">Current item</param>
        /// <param name="prediction">Predicate used for all items before current</param>
        public static T PreviousOrDefault<T>(this IEnumerable<T> source, T current, Func<T, bool> prediction)
        {
            if (prediction == null)
            {
                throw new ArgumentNullException(nameof(prediction));
            }

            // If current is absent, every element is taken, so the last matching element of the
            // whole collection is returned.
            return source.TakeWhile(i => i != null ? !i.Equals(current) : current != null).Where(i => prediction(i)).LastOrDefault();
        }

        /// <summary>
        /// <para>Operates on enumerable object and type checks its underlying items.</para>
        /// <para>The result of 'func' is copied into a new array typed with the element type of the source.</para>
        /// <para>The array has the length of the source or 'desiredLength' when that is smaller;</para>
        /// <para>a longer result is trimmed down, a shorter one leaves default items at the end.</para>
        /// </summary>
        public static IEnumerable OnTypedEnumerable(this IEnumerable source, Func<IEnumerable<object>, IEnumerable<object>> func, int? desiredLength = null)
        {
            if (source == null)
            {
                return null;
            }
            // Falls back to object when no IEnumerable<T> is found.
            var type = GetElementType(source);

            // The source is enumerated once to count and again inside func.
            var count = source.Cast<object>().Count();
            // desiredLength can only shorten the array, never lengthen it past the source count.
            var length = desiredLength.HasValue ? Math.Min(desiredLength.Value, count) : count;
            // The cast to object[] needs a reference element type; an array of value types fails
            // this cast.
            var ret = (object[])Array.CreateInstance(type, length);
            (func(source.Cast<object>())).Take(length).ToArray().CopyTo(ret, 0);
            return ret;
        }

        private static Type GetElementType(object enumerable)
        {
            if (enumerable == null)
            {
                return null;
            }

            var type = enumerable.GetType();
            if (type.IsArray)
            {
                return type.GetElementType();
            }
            else if (type.IsGenericType && type.GetGenericTypeDefinition() == typeof(IEnumerable<>))
            {
                return type.GetGenericArguments()[0];
            }
            // Picks the first generic IEnumerable interface, so a type implementing several may
            // give an arbitrary one.
            return type.GetInterfaces().Where(t => t.IsGenericType && t.GetGenericTypeDefinition() == typeof(IEnumerable<>)).Select(t => t.GenericTypeArguments[0]).FirstOrDefault() ?? typeof(object);
        }
    }
}
