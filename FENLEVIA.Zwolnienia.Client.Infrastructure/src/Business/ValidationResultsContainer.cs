/*
 * Immutable pair of valid results and error entries; because errors is a params array, omitting it
 * gives an empty array.
 */
using FENLEVIA.Valsatra.Validators;

namespace FENLEVIA.Zwolnienia.Client.Infrastructure.Business
{
    public class ValidationResultsContainer
    {
        public ZlaValidationEntry[] Errors { get; }
        public ZlaValidationResult[] ValidZlas { get; }

        public ValidationResultsContainer(ZlaValidationResult[] validZlas, params ZlaValidationEntry[] errors)
        {
            ValidZlas = validZlas;
            Errors = errors;
        }
    }
}
