/*
 * Dictionary helpers that read a key with a fallback, optionally storing the fallback first.
 */
using System.Collections.Generic;

namespace FENLEVIA.Common.Extensions
{
	public static class DictionaryExtensions
	{
		/// <summary>
		/// An existing entry is left untouched, and value is built by the caller even when it is
		/// not stored.
		/// </summary>
		public static TValue GetOrAdd<TKey, TValue>(this Dictionary<TKey, TValue> dict, TKey key, TValue value)
		{
			if (!dict.ContainsKey(key))
			{
				dict[key] = value;
			}
			return dict[key];
		}

		/// <summary>
		/// Returns defaultValue without adding it to the dictionary.
		/// </summary>
		public static TValue TryGet<TKey, TValue>(this Dictionary<TKey, TValue> dict, TKey key, TValue defaultValue)
		{
			return dict.ContainsKey(key) ? dict[key] : defaultValue;
		}
	}
}
