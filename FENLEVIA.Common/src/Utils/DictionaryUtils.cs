using System.Collections.Concurrent;
using System.Collections.Generic;

namespace FENLEVIA.Common.Utils
{
	public static class DictionaryUtils
	{
		public static void AddOrReplace<TKey, TValue>(this IDictionary<TKey, TValue> dictionary, TKey key, TValue value) => dictionary[key] = value;

		/// <summary>
		/// The value under key, or the default when there is none.
		/// </summary>
		public static TValue Retrieve<TKey, TValue>(this IDictionary<TKey, TValue> dictionary, TKey key) => dictionary.TryGetValue(key, out var value) ? value : default(TValue);

		public static bool Remove<TKey, TValue>(this ConcurrentDictionary<TKey, TValue> dictionary, TKey key) => dictionary.TryRemove(key, out _);
	}
}
