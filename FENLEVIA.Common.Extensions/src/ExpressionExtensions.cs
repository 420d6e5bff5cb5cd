/*
 * Reads the member name from a lambda such as () => item.Name.
 */
using System;
using System.Linq.Expressions;

namespace FENLEVIA.Common.Extensions
{
    public static class ExpressionExtensions
    {
        public static string GetName<TProperty>(this Expression<Func<TProperty>> exp)
        {
            MemberExpression memberExpression = exp.Body as MemberExpression;

            if (memberExpression == null)
            {
                // When the body is a unary node, such as a conversion, the member is its operand.
                memberExpression = ((UnaryExpression)exp.Body).Operand as MemberExpression;
            }

            return memberExpression.Member.Name;
        }
    }
}
