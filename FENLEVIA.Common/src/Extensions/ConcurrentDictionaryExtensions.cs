/*
 * Thin wrappers over ConcurrentDictionary that discard the result of TryRemove and turn a missing
 * key into null.
 */
using System.Collections.Concurrent;

namespace FENLEVIA.Common.Extensions
{
	public static class ConcurrentDictionaryExtensions
	{
		public static void Remove<TKey, TValue>(this ConcurrentDictionary<TKey, TValue> dictionary, TKey key)
		{
			dictionary.TryRemove(key, out _);
		}

		/// <summary>
		/// A key stored with a null value also returns null, so the two cases look alike.
		/// </summary>
		public static TValue? GetValue<TKey, TValue>(this ConcurrentDictionary<TKey, TValue> dictionary, TKey key) where TValue : class
		{
			if (dictionary.TryGetValue(key, out var value))
			{
				return value;
			}
			return null;
		}
	}
}
