/*
 * Fails for null values and for empty strings with a localized error; every other value passes,
 * including strings of only whitespace.
 */
using FENLEVIA.Common.WPF;
using FENLEVIA.WPF.Validation.Model;

namespace FENLEVIA.WPF.Validation.API.Attributes
{
    public class NotNullAttribute : ValidationAttribute
    {
        /// <inheritdoc/>
        public override ClientValidationError Validate(object value, object parent)
        {
            if (value is null)
                return Error();

            // Non-string values need only the null check above.
            if (!(value is string))
                return null;

            return string.IsNullOrEmpty(value as string) 
                ? Error() 
                : null;
        }

        private ClientValidationError Error()
        {
            return new ClientValidationError(
                ResourcesFinder.Get("NullError"));
        }
    }
}
