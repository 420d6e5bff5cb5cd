using System.Linq;
using FENLEVIA.Valsatra.Conversion;
using FENLEVIA.Valsatra.Exceptions;
using FENLEVIA.Valsatra.Model.Documents;
using FENLEVIA.Zwolnienia.API.Queries;
using FENLEVIA.Zwolnienia.Backend.Infrastructure;

namespace FENLEVIA.Zwolnienia.Backend.Handlers.Queries
{
    /// <summary>
    /// A collection that needs a reason gets it on each of its backward ZLAs; without one it throws
    /// EmptyBackwardReasonException. Each ZLA then becomes an original and copy pair.
    /// </summary>
    public class ZlaPairsToIssueFromZlasCollectionQueryExecutor : GenericQueryExecutor<ZlaPairsToIssueFromZlasCollectionQuery, KedZlaPair[]>
    {
        public ZlaPairsToIssueFromZlasCollectionQueryExecutor(ZlaPairsToIssueFromZlasCollectionQuery query)
            : base(query)
        {
        }

        protected override KedZlaPair[] OnExecuting(ZlaPairsToIssueFromZlasCollectionQuery query)
        {
            if (query.Collection.NeedsReason && string.IsNullOrWhiteSpace(query.BackwardReason))
            {
                throw new EmptyBackwardReasonException();
            }

            if (!string.IsNullOrWhiteSpace(query.BackwardReason))
            {
                foreach (KedZla zla in query.Collection.Zlas.Where(z => z.IsBackward))
                {
                    zla.AdditionalInfo.AppendPastLeaveReason(query.BackwardReason);
                }
            }

            return new KedZlaCollectionToKedZlaPairsConverter().Convert(query.Collection);
        }
    }
}
