/*
 * Lazy<T> whose cached value can be discarded: Reset swaps in a new Lazy over the same factory, so
 * the next Value read runs the factory again.
 */
using System;

namespace FENLEVIA.Common.Extensions
{
	public class ResettableLazy<T>
	{
		private Lazy<T> _lazy;
		private readonly Func<T> _valueFactory;

		public bool IsValueCreated => _lazy.IsValueCreated;
		public T Value => _lazy.Value;

		public ResettableLazy(Func<T> valueFactory)
		{
			_valueFactory = valueFactory;
			_lazy = new Lazy<T>(_valueFactory);
		}

		public void Reset()
		{
			_lazy = new Lazy<T>(_valueFactory);
		}
	}
}
