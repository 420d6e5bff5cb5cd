/*
 * Base attribute whose subclasses check a value, given its parent object, and return an error;
 * TrueAttribute returns null on success.
 */
using System;
using FENLEVIA.WPF.Validation.Model;

namespace FENLEVIA.WPF.Validation.API.Attributes
{
    public abstract class ValidationAttribute : Attribute
    {
        public abstract ClientValidationError Validate(object value, object parent);
    }
}
