/*
 * Wraps an existing query so that a derived class presents itself as that query. Expression,
 * ElementType and Provider are read from the wrapped IQueryable, and the generic form enumerates
 * it directly.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
namespace FENLEVIA.Common.Utils
{
	public abstract class QueryableBase<TSource> : QueryableBase, IQueryable<TSource>
	{
		/// <summary>
		/// A typed copy of the same reference passed to the base, so that enumeration yields
		/// TSource elements.
		/// </summary>
		private IQueryable<TSource> _source;
		public QueryableBase(IQueryable<TSource> source) : base(source)
		{
			_source = source;
		}
		public IEnumerator<TSource> GetEnumerator()
		{
			return _source.GetEnumerator();
		}
	}
	public abstract class QueryableBase : EnumerableBase, IQueryable
	{
		private IQueryable _source;
		public QueryableBase(IQueryable source) : base(source)
		{
			_source = source;
		}
		public Expression Expression
		{
			get
			{
				return _source.Expression;
			}
		}
		public Type ElementType
		{
			get
			{
				return _source.ElementType;
			}
		}
		public IQueryProvider Provider
		{
			get
			{
				return _source.Provider;
			}
		}
	}
}
