/*
 * Checks a single KedZla and yields a ZlaValidationResult; the pair variant returns the same
 * result type.
 */
using FENLEVIA.Valsatra.Model.Documents;
using FENLEVIA.Valsatra.Validators;

namespace FENLEVIA.Zwolnienia.API.Queries
{
    public class ValidateKedZlaLocallyQuery : ICqrsQuery<ZlaValidationResult>
    {
        public KedZla Zla { get;  }

        public ValidateKedZlaLocallyQuery(KedZla zla)
        {
            Zla = zla;
        }
    }
}
