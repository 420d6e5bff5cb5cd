/*
 * Keeps items in a KeyedCollection indexed by each item's own Key, as returned by GetKeyForItem.
 * Serialization writes every item under its key's string form, and the serialization constructor
 * rebuilds the list by adding the stored values back one by one.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Runtime.Serialization;
using FENLEVIA.Common.Utils;

namespace FENLEVIA.Common.Collections
{
	public class KeyedList<TKey, TValue> : KeyedCollection<TKey, TValue>, ISerializable where TValue : IKeyedListItem<TKey>
	{
		public KeyedList()
		{
		}


		public KeyedList(IEqualityComparer<TKey> comparer)
			: base(comparer)
		{
		}

		public KeyedList(SerializationInfo info, StreamingContext context)
		{
			var enumerator = info.GetEnumerator();
			while (enumerator.MoveNext())
			{
				var entry = enumerator.Current;
				// Each value goes through Add, so a duplicate key raises the usual KeyedCollection
				// ArgumentException.
				Add((TValue)Convert.ChangeType(entry.Value, typeof(TValue)));
			}
		}


		public void AddRange(IEnumerable<TValue> values)
		{
			values.ForEach(value => Add(value));
		}

		public bool ContainsKey(TKey key)
		{
			return Contains(key);
		}

		public TValue GetAt(int index)
		{
			return Items[index];
		}

		public IEnumerable<TValue> Values
		{
			get { return Items; }
		}

		public IEnumerable<TKey> Keys
		{
			get { return Items.Select(item => item.Key); }
		}

		/// <summary>
		/// To avoid requiring everything to convert to a List to get access to the ForEach
		/// </summary>
		/// <param name="action"></param>
		public void ForEach(Action<TValue> action)
		{
			// Iterates a ToList copy, so the action may add or remove items without breaking the
			// enumeration.
			this.ToList().ForEach(action);
		}

		protected override TKey GetKeyForItem(TValue item)
		{
			return item.Key;
		}

		public void GetObjectData(SerializationInfo info, StreamingContext context)
		{
			ForEach(value => info.AddValue(value.Key.ToString(), value));
		}
	}
}
