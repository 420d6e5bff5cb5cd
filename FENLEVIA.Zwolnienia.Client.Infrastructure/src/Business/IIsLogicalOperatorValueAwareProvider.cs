/*
 * Contract answering a yes or no question for a given FilterLogicalOperator value.
 */
using FENLEVIA.Valsatra.Model.Enums;

namespace FENLEVIA.Zwolnienia.Client.Infrastructure.Business
{
    public interface IIsLogicalOperatorValueAwareProvider
    {
        bool Get(FilterLogicalOperator @operator);
    }
}
