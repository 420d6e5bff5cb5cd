/*
 * Reports an error, with the text of the "NullError" resource, unless the value is a non-empty
 * sequence; otherwise it returns null.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using FENLEVIA.Common.WPF;
using FENLEVIA.WPF.Validation.Model;

namespace FENLEVIA.WPF.Validation.API.Attributes
{
    public class AnyAttribute : ValidationAttribute
    {
        public override ClientValidationError Validate(Object value, Object parent)
        {
            // Null and value-type sequences such as a List of Int32 fail this covariant check.
            if (!(value is IEnumerable<Object> items && items.Any()))
                return Error();
            return null;
        }

        private ClientValidationError Error()
        {
            return new ClientValidationError(ResourcesFinder.Get("NullError"));
        }
    }
}
