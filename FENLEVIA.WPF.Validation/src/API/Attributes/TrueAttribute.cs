/*
 * Validation attribute that passes only when the value is true and otherwise returns an error
 * whose text is looked up under the "FalseError" resource key.
 */
using FENLEVIA.WPF.Validation.Model;
using FENLEVIA.Common.WPF;

namespace FENLEVIA.WPF.Validation.API.Attributes
{
    public class TrueAttribute : ValidationAttribute
    {
        public override ClientValidationError Validate(object value, object parent)
        {
            if(value is bool state)
            {
                if(false == state)
                    return Error();

                return null;
            }
            else
            {
                // Any value that is not a bool, including null, yields null from the cast and
                // counts as false, so it fails.
                if(false == (value as bool?).GetValueOrDefault(false))
                    return Error();

                return null;
            }
        }

        private ClientValidationError Error()
            => new ClientValidationError(ResourcesFinder.Get("FalseError"));
    }
}
