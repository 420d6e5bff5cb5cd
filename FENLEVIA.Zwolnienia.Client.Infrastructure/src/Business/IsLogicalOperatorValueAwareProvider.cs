/*
 * Reports whether a filter operator compares against a value: every operator except IsNull and
 * IsNotNull counts as value-aware.
 */
using System.Linq;
using FENLEVIA.Valsatra.Model.Enums;

namespace FENLEVIA.Zwolnienia.Client.Infrastructure.Business
{
    public class IsLogicalOperatorValueAwareProvider : IIsLogicalOperatorValueAwareProvider
    {
        private readonly FilterLogicalOperator[] _notAwareOperators = new FilterLogicalOperator[]
        {
            FilterLogicalOperator.IsNotNull,
            FilterLogicalOperator.IsNull
        };
        public bool Get(FilterLogicalOperator @operator)
        {
            // A plain membership check on the two-entry array, so any operator not listed here is
            // treated as value-aware.
            return !_notAwareOperators.Contains(@operator);
        }
    }
}
