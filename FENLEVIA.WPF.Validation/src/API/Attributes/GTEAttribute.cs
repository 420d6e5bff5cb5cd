using System;
using System.Reflection;
using FENLEVIA.Common.WPF;
using FENLEVIA.WPF.Validation.Model;

namespace FENLEVIA.WPF.Validation.API.Attributes
{
    /// <summary>
    /// AllowMultiple lets one property carry several lower bounds, each naming a different property
    /// and each checked on its own.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property, AllowMultiple = true)]
    public class GTEAttribute : ValidationAttribute
    {
        private readonly string     _conditionalPropertyName;

        private PropertyInfo _propertyInfo;

        /// <summary>
        /// Constructor a new GTEAttribute instance (Greater than or Equal To).
        /// </summary>
        /// <param name="propertyName">Name of the property to compare value</param>
        public GTEAttribute(string propertyName)
        {
            _conditionalPropertyName = propertyName;
        }
               
        /// <inheritdoc/>
        public override ClientValidationError Validate(object value, object parent)
        {
            // The lookup is cached on first use, so one attribute instance assumes every parent it
            // sees has the same type.
            _propertyInfo ??= parent
                ?.GetType()
                ?.GetProperty(_conditionalPropertyName, BindingFlags.Instance | BindingFlags.Public);

            if (_propertyInfo is null)
                throw new InvalidOperationException("Property not found: " + _conditionalPropertyName);

            dynamic related = _propertyInfo.GetValue(parent);
            dynamic current = value;

            // A missing value on either side passes, so this rule never demands a value. The
            // comparison is dynamic, so the two types must support >= at runtime or this throws.
            if (current == null || related == null || current >= related)
                return null;

            // The message shows the bound it failed against, e.g. 5 with 3 entered gives
            // "<NotGTEError text>: 5".
            return Error(related?.ToString());
        }
        
        /// <summary>
        /// Generate error response.
        /// </summary>
        /// <param name="currentValue">Value shown in the error message</param>
        /// <returns>New client error instance</returns>
        private ClientValidationError Error(string currentValue)
        {
            return new ClientValidationError(
                ResourcesFinder.Get("NotGTEError") + ": " + currentValue);
        }
    }
}
