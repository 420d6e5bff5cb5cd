/*
 * Combines and rewrites predicate and projection expression trees so that one lambda can be built
 * from parts. The binary combiners AndAlso, OrElse and Sum give both inputs one fresh parameter
 * through ReplaceExpressionVisitor before joining their bodies, and their Nullable forms treat a
 * null operand as absent. CastSource retypes a lambda's parameter to another type. It uses either
 * a recursive visitor that rebinds members by name or a simple one that only touches the parameter
 * and the members read directly from it.
 */
using System;
using System.Linq;
using System.Reflection;
using System.Linq.Expressions;

namespace FENLEVIA.Common.Utils
{
	public static class LinqExpressionsUtils
	{
		/// <summary>
		/// Swaps one node for another by reference identity; the base visitor rebuilds other nodes
		/// only where a descendant changed.
		/// </summary>
		private class ReplaceExpressionVisitor: ExpressionVisitor
		{
			private readonly Expression _oldValue;
			private readonly Expression _newValue;
			public ReplaceExpressionVisitor(Expression oldValue, Expression newValue)
			{
				_oldValue = oldValue;
				_newValue = newValue;
			}

			public override Expression Visit(Expression node)
			{
				if (node == _oldValue)
					return _newValue;
				return base.Visit(node);
			}
		}
		

		public static Expression<Func<T, bool>> NotNullable<T>(this Expression<Func<T, bool>> expression)
		{
			// A null predicate stays null instead of being negated.
			if (expression == null) 
				return null;
			var result = expression.Not();
			return result;
		}

		public static Expression<Func<T, bool>> Not<T>(this Expression<Func<T, bool>> expression)
		{
			// Reuses the original parameters, so the negated body stays bound to them.
			var result = Expression.Lambda<Func<T, bool>>(Expression.Not(expression.Body), expression.Parameters);
			return result;
		}

		public static Expression<Func<T, bool>> AndAlsoNullable<T>(this Expression<Func<T, bool>> left, Expression<Func<T, bool>> right)
		{
			// Null acts as no condition: the other operand is returned as is, and two nulls give
			// null.
			if (left == null) 
				return right;
			if (right == null) 
				return left;
			var result = left.AndAlso(right);
			return result;
		}

		public static Expression<Func<T, bool>> AndAlso<T>(this Expression<Func<T, bool>> left, Expression<Func<T, bool>> right)
		{
			// Each input lambda has its own ParameterExpression. Joining the bodies without
			// rebinding them to one shared parameter would leave a parameter the new lambda does
			// not declare, which fails when compiled. Only Parameters[0] is replaced.
			var parameter = Expression.Parameter(typeof(T));
			var leftVisitor = new ReplaceExpressionVisitor(left.Parameters[0], parameter);
			var leftExpression = leftVisitor.Visit(left.Body);
			var rightVisitor = new ReplaceExpressionVisitor(right.Parameters[0], parameter);
			var rightExpression = rightVisitor.Visit(right.Body);
			return Expression.Lambda<Func<T, bool>>(Expression.AndAlso(leftExpression, rightExpression), parameter);
		}

		public static Expression<Func<T, bool>> OrElseNullable<T>(this Expression<Func<T, bool>> left, Expression<Func<T, bool>> right)
		{
			// Same null handling as AndAlsoNullable.
			if (left == null) 
				return right;
			if (right == null) 
				return left;
			var result = left.OrElse(right);
			return result;
		}

		public static Expression<Func<T, bool>> OrElse<T>(this Expression<Func<T, bool>> left, Expression<Func<T, bool>> right)
		{
			var parameter = Expression.Parameter(typeof(T));
			var leftVisitor = new ReplaceExpressionVisitor(left.Parameters[0], parameter);
			var leftExpression = leftVisitor.Visit(left.Body);
			var rightVisitor = new ReplaceExpressionVisitor(right.Parameters[0], parameter);
			var rightExpression = rightVisitor.Visit(right.Body);
			// Expression.OrElse short-circuits, so the right body runs only when the left is
			// false.
			return Expression.Lambda<Func<T, bool>>(Expression.OrElse(leftExpression, rightExpression), parameter);
		}

		public static Expression<Func<T, int>> SumNullable<T>(this Expression<Func<T, int>> left, Expression<Func<T, int>> right)
		{
			if (left == null)
				return right;
			if (right == null)
				return left;
			return left.Sum(right);
		}

		public static Expression<Func<T, int>> Sum<T>(this Expression<Func<T, int>> left, Expression<Func<T, int>> right)
		{
			var parameter = Expression.Parameter(typeof(T));
			var leftVisitor = new ReplaceExpressionVisitor(left.Parameters[0], parameter);
			var leftExpression = leftVisitor.Visit(left.Body);
			var rightVisitor = new ReplaceExpressionVisitor(right.Parameters[0], parameter);
			var rightExpression = rightVisitor.Visit(right.Body);
			// Expression.Add is the unchecked addition, so int overflow wraps instead of throwing.
			return Expression.Lambda<Func<T, int>>(Expression.Add(leftExpression, rightExpression), parameter);
		}

		public static Expression<Func<TSourceDest, TDest>> CastSource<TSource, TDest, TSourceDest>(this Expression<Func<TSource, TDest>> expression)
		{
			return expression.CastSource<TSource, TDest, TSourceDest>(true);
		}

		public static Expression<Func<TSourceDest, TDest>> CastSource<TSource, TDest, TSourceDest>(this Expression<Func<TSource, TDest>> expression, bool recursive)
		{
			// The new parameter keeps the original name but is typed TSourceDest; the return type
			// TDest is unchanged.
			var source = Expression.Parameter(typeof(TSourceDest), expression.Parameters[0].Name);
			if (recursive)
			{
				var visitor = new LinqExpressionsUtils.CastExpressionVisitor<TSource, TSourceDest>(source);
				var body = visitor.Visit(expression.Body);
				var result = Expression.Lambda<Func<TSourceDest, TDest>>(body, visitor.Source);
				return result;
			}
			else
			{
				var visitor = new CastSimpleExpressionVisitor() { Source = expression.Parameters[0], Target = source };
				var body = visitor.Visit(expression.Body);
				var result = Expression.Lambda<Func<TSourceDest, TDest>>(body, source);
				return result;
			}
		}
		private class CastExpressionVisitor<TSource, TSourceDest>: ExpressionVisitor
		{
			public CastExpressionVisitor(ParameterExpression source)
			{
				Source = source;
			}

			public ParameterExpression Source { get; private set; }

			/// <summary>
			/// Every parameter in the body becomes Source, not just the lambda's own.
			/// </summary>
			protected override Expression VisitParameter(ParameterExpression node)
			{
				return Source;
			}

			/// <summary>
			/// For a member declared on TSource, the first public member of the same name on
			/// TSourceDest is used. If TSourceDest has none, the rebound inner expression is
			/// converted back to TSource and the original member is read. Example: x =&gt; x.Name,
			/// with Name present on both types, becomes x =&gt; x.Name read on TSourceDest. Members
			/// declared on other types go to the base visitor, which still visits their inner
			/// expression.
			/// </summary>
			protected override Expression VisitMember(MemberExpression node)
			{
				if (node.Member.DeclaringType == typeof(TSource))
				{
					var member = typeof(TSourceDest).GetMember(node.Member.Name).FirstOrDefault();
					if (member != null)
						return Expression.MakeMemberAccess(Visit(node.Expression), member);
					member = typeof(TSource).GetMember(node.Member.Name).FirstOrDefault();
					if (member != null)
					{
						var expression = Visit(node.Expression);
						expression = Expression.Convert(expression, typeof(TSource));
						return Expression.MakeMemberAccess(expression, member);
					}
				}
				return base.VisitMember(node);
			}
		}

		private class CastSimpleExpressionVisitor: ExpressionVisitor
		{
			public ParameterExpression Source;
			public ParameterExpression Target;

			protected override Expression VisitParameter(ParameterExpression node)
			{
				// Unlike the recursive visitor, this one replaces only the lambda's own parameter.
				return node == Source ? Target : base.VisitParameter(node);
			}

			protected override Expression VisitMember(MemberExpression node)
			{
				// A member read straight off the parameter is rebuilt by name on Target, and
				// PropertyOrField throws if Target's type has no such property or field. For x.A.B
				// only x.A is rebuilt, and B keeps its binding.
				return node.Expression == Source ? Expression.PropertyOrField(Target, node.Member.Name) : base.VisitMember(node);
			}
		}
	}
}
