/*
 * Provides enumeration helpers. EnumerableBase and its generic subclass let a derived type act as
 * a sequence by handing enumeration to a wrapped source. Iteration carries one step's position
 * data: the current and neighbouring items, the first and last items, the index, the count and a
 * settable Break flag. ForEachEnumerator runs a selector over Iteration values supplied by a
 * ForEach extension and collects the results. The generic base passes the same source to the
 * non-generic base, so both enumerator paths read one sequence.
 */
using System;
using System.Collections.Generic;
using System.Linq.Expressions;

namespace FENLEVIA.Common.Utils
{
	public abstract class EnumerableBase<TSource>: EnumerableBase, IEnumerable<TSource>
	{
		private IEnumerable<TSource> _source;
		public EnumerableBase(IEnumerable<TSource> source)
			: base(source) 
		{
			// Kept next to the base's copy because the base field is private and untyped.
			_source = source;
		}

		public IEnumerator<TSource> GetEnumerator()
		{
			return _source.GetEnumerator();
		}
	}

	public abstract class EnumerableBase: System.Collections.IEnumerable
	{
		private System.Collections.IEnumerable _source;
		public EnumerableBase(System.Collections.IEnumerable source)
		{
			_source = source;
		}

		System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
		{
			return _source.GetEnumerator();
		}
	}

	public class Iteration<T>
	{
		internal Iteration(List<T> items, T previousItem, T item, int index, int count)
			: this(items, item, index, count)
		{
			PreviousItem = previousItem;
		}

		internal Iteration(List<T> items, T item, int index, int count, T nextItem)
			: this(items, item, index, count)
		{
			NextItem = nextItem;
		}

		internal Iteration(List<T> items, T previousItem, T item, int index, int count, T nextItem)
			: this(items, item, index, count)
		{
			PreviousItem = previousItem;
			NextItem = nextItem;
		}

		/// <summary>
		/// Every other constructor chains here. items must be non-empty, because items[0] and
		/// items[items.Count - 1] throw on an empty list. count is taken separately from
		/// items.Count, and Last compares against it: index 2 with count 3 gives Last true.
		/// </summary>
		internal Iteration(List<T> items, T item, int index, int count)
		{
			Break = false;
			AllItems = items;
			Item = item;
			FirstItem = items[0];
			LastItem = items[items.Count - 1];
			Index = index;
			Count = count;
			First = index == 0;
			Last = index == count - 1;
		}

		/// <summary>
		/// Break starts false and is the only member with a public setter.
		/// </summary>
		public bool Break { get; set; }
		public IEnumerable<T> AllItems { get; private set; }
		public T PreviousItem { get; private set; }
		public T Item { get; private set; }
		public T NextItem { get; private set; }
		public T FirstItem { get; private set; }
		public T LastItem { get; private set; }
		public int Index { get; private set; }
		public int Count { get; private set; }
		public bool First { get; private set; }
		public bool Last { get; private set; }
	}

    internal class ForEachEnumerator<T, S>: IEnumerable<S>
	{
        private IEnumerable<T> _source;
        private Func<Iteration<T>, S> _selector;
		private Func<Iteration<T>, IEnumerable<S>> _selectorMany;

		public ForEachEnumerator(IEnumerable<T> source, Func<Iteration<T>, S> selector)
		{
			_source = source;
			_selector = selector;
		}

		public ForEachEnumerator(IEnumerable<T> source, Func<Iteration<T>, IEnumerable<S>> selector)
		{
			_source = source;
			_selectorMany = selector;
		}

		/// <summary>
		/// Runs the whole selection eagerly on each call: the source is walked and every result is
		/// buffered in a list before the first item is returned, so each enumeration invokes the
		/// selector again. _selector wins when it is set; otherwise the sequences from the
		/// many-selector are concatenated in order.
		/// </summary>
		public IEnumerator<S> GetEnumerator()
        {
            var result = new List<S>();
			if (_selector != null)
				_source.ForEach(iteration => result.Add(_selector(iteration)));
			else
				_source.ForEach(iteration => result.AddRange(_selectorMany(iteration)));
			return result.GetEnumerator();
		}

		System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
		{
			return GetEnumerator();
		}
	}
}
