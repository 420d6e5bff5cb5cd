/*
 * Pair counterpart of ValidateKedZlaLocallyQuery with the same result type; it checks one
 * KedZlaPair, the element type that ZlaPairsToIssueFromZlasCollectionQuery returns.
 */
using FENLEVIA.Valsatra.Model.Documents;
using FENLEVIA.Valsatra.Validators;

namespace FENLEVIA.Zwolnienia.API.Queries
{
    public class ValidateKedZlaPairLocallyQuery : ICqrsQuery<ZlaValidationResult>
    {
        public KedZlaPair ZlaPair { get;  }

        public ValidateKedZlaPairLocallyQuery(KedZlaPair zlaPair)
        {
            ZlaPair = zlaPair;
        }
    }
}
