/*
 * Takes a KedZlaCollection and a backward-reason string and yields KedZlaPair[], the element type
 * ValidateKedZlaPairLocallyQuery checks.
 */
using FENLEVIA.Valsatra.Model.Documents;

namespace FENLEVIA.Zwolnienia.API.Queries
{
    public class ZlaPairsToIssueFromZlasCollectionQuery : ICqrsQuery<KedZlaPair[]>
    {
        /// <summary>
        /// Both arguments are stored as given, with no null checks.
        /// </summary>
        public ZlaPairsToIssueFromZlasCollectionQuery(KedZlaCollection collection, string backwardReason)
        {
            Collection = collection;
            BackwardReason = backwardReason;
        }

        public KedZlaCollection Collection { get; }
        public string BackwardReason { get; }
    }
}
