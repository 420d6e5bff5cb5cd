/*
 * Checks a ZLA pair with the local ZlaValidator, with no session or network call, and returns the
 * validator's result unchanged.
 */
using FENLEVIA.Valsatra.Validators;
using FENLEVIA.Zwolnienia.API.Queries;
using FENLEVIA.Zwolnienia.Backend.Infrastructure;

namespace FENLEVIA.Zwolnienia.Backend.Handlers.Queries
{
    public class ValidateKedZlaPairLocallyQueryExecutor : GenericQueryExecutor<ValidateKedZlaPairLocallyQuery, ZlaValidationResult>
    {
        public ValidateKedZlaPairLocallyQueryExecutor(ValidateKedZlaPairLocallyQuery query)
            : base(query)
        {
        }

        protected override ZlaValidationResult OnExecuting(ValidateKedZlaPairLocallyQuery query)
        {
            return new ZlaValidator().ValidatePair(query.ZlaPair);
        }
    }
}
