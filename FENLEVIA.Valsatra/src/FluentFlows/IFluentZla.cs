/*
 * Starts a fluent session; the ids provider may be left out.
 */
using FENLEVIA.Valsatra.FluentFlows.Flows.Session;
using FENLEVIA.Valsatra.Interfaces;

namespace FENLEVIA.Valsatra.FluentFlows
{
    public interface IFluentZla
    {
        IFluentZlaSession Create(IUniqueDocumentIdsProvider idsProvider = null);
    }
}
