/*
 * Returns the first inner exception of an AggregateException, descending through nested
 * aggregates; sibling inners are ignored, and an empty list makes First throw.
 */
using System;
using System.Linq;

namespace FENLEVIA.Common.Extensions
{
	public static class AggregateExceptionExtensions
	{
		public static Exception GetTheRealException(this AggregateException ex)
		{
			var latestInner = ex.InnerExceptions.First();
			if (latestInner is AggregateException asAgg)
			{
				return GetTheRealException(asAgg);
			}
			return latestInner;
		}
	}
}
