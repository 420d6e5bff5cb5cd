/*
 * Extracts the PropertyInfo from a lambda such as x => x.Name, or from a closed-over one such as
 * () => obj.Name. Anything other than a property access throws ArgumentException, so a returned
 * value is never null.
 */
using System;
using System.Linq.Expressions;
using System.Reflection;

namespace FENLEVIA.Common.Reflection
{
	public static class ExpressionExtensions
	{
		public static PropertyInfo? GetPropertyInfo<TObject, TProperty>(this Expression<Func<TObject, TProperty>> expression)
		{
			var member = expression.Body as MemberExpression;
			if (member == null)
			{
				// A value-type property read through a lambda typed to return object, such as x =>
				// x.Age, is wrapped in a Convert node; unwrapping it lets such lambdas work.
				if ((expression.Body is UnaryExpression asUnary) && (asUnary.NodeType == ExpressionType.Convert) && (asUnary.Operand is MemberExpression asMember))
				{
					member = asMember;
				}
				else
				{
					throw new ArgumentException(string.Format("Expression '{0}' refers to a method, not a property.", expression.ToString()));
				}
			}

			// A MemberExpression can also name a field, which is rejected here.
			var propInfo = member.Member as PropertyInfo;
			if (propInfo == null)
			{
				throw new ArgumentException(string.Format("Expression '{0}' refers to a field, not a property.", expression.ToString()));
			}

			return propInfo;
		}

		public static PropertyInfo? GetPropertyInfo<TProperty>(this Expression<Func<TProperty>> expression)
		{
			var member = expression.Body as MemberExpression;
			if (member == null)
			{
				if ((expression.Body is UnaryExpression asUnary) && (asUnary.NodeType == ExpressionType.Convert) && (asUnary.Operand is MemberExpression asMember))
				{
					member = asMember;
				}
				else
				{
					throw new ArgumentException(string.Format("Expression '{0}' refers to a method, not a property.", expression.ToString()));
				}
			}

			var propInfo = member.Member as PropertyInfo;
			if (propInfo == null)
			{
				throw new ArgumentException(string.Format("Expression '{0}' refers to a field, not a property.", expression.ToString()));
			}

			return propInfo;
		}
	}
}
