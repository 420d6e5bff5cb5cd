/*
 * Forwards a full validation run, or an inner-error update, for one property to its
 * SingleEntityValidator and returns whether that validator's errors changed.
 */
using System;

namespace FENLEVIA.WPF.Validation.DefaultImplementation
{
    public class ValidationProcess
    {
        private readonly String _propertyName;
        private readonly SingleEntityValidator _validator;

        public ValidationProcess(String propertyName, SingleEntityValidator validator)
        {
            this._propertyName = propertyName;
            this._validator = validator;
        }

        public Boolean Run(Object host)
        {
            return _validator.Validate(host);
        }

        public Boolean ExtractInnerError(Object host)
        {
            return _validator.ExtractInnerError(host);
        }
    }
}
