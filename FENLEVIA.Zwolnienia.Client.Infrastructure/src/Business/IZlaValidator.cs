/*
 * Validation contract with three local overloads, for a single KedZla, an array of them or a
 * KedZlaPair, and an online check over an array that returns a ZusValidationResultDto.
 */
using FENLEVIA.Valsatra.Model;
using FENLEVIA.Valsatra.Model.Documents;
using FENLEVIA.Valsatra.Validators;

namespace FENLEVIA.Zwolnienia.Client.Infrastructure.Business
{
    public interface IZlaValidator
    {
        ZlaValidationResult ValidateLocally(KedZla zla);

        ValidationResultsContainer ValidateLocally(KedZla[] zlas);

        ZlaValidationResult ValidateLocally(KedZlaPair zla);

        ZusValidationResultDto ValidateOnline(KedZla[] zlas);
    }
}
