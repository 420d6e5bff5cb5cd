/*
 * Validates a single ZLA against the local rules of ZlaValidator, with no insurer session or
 * network call, and returns the validator's result directly.
 */
using FENLEVIA.Valsatra.Validators;
using FENLEVIA.Zwolnienia.API.Queries;
using FENLEVIA.Zwolnienia.Backend.Infrastructure;

namespace FENLEVIA.Zwolnienia.Backend.Handlers.Queries
{
    public class ValidateKedZlaLocallyQueryExecutor : GenericQueryExecutor<ValidateKedZlaLocallyQuery, ZlaValidationResult>
    {
        public ValidateKedZlaLocallyQueryExecutor(ValidateKedZlaLocallyQuery query)
            : base(query)
        {
        }

        protected override ZlaValidationResult OnExecuting(ValidateKedZlaLocallyQuery query)
        {
            return new ZlaValidator().ValidateZla(query.Zla);
        }
    }
}
