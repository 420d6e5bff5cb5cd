/*
 * Checks that a property's value is less than or equal to another public instance property of the
 * same parent, passing when either value is null; a failure's localized message ends with the
 * other value.
 */
using System;
using System.Reflection;
using FENLEVIA.Common.WPF;
using FENLEVIA.WPF.Validation.Model;

namespace FENLEVIA.WPF.Validation.API.Attributes
{
    [AttributeUsage(AttributeTargets.Property, AllowMultiple = true)]
    public class LTEAttribute : ValidationAttribute
    {
        private readonly string _conditionalPropertyName;

        private PropertyInfo _propertyInfo;
        
        public LTEAttribute(string propertyName)
        {
            _conditionalPropertyName = propertyName;
        }

        /// <inheritdoc/>
        public override ClientValidationError Validate(object value, object parent)
        {
            // The property is looked up once and cached, so later calls reuse the property found
            // on the first parent's type.
            _propertyInfo ??= parent
                ?.GetType()
                ?.GetProperty(_conditionalPropertyName, BindingFlags.Instance | BindingFlags.Public);

            if (_propertyInfo is null)
                throw new InvalidOperationException("Property not found: " + _conditionalPropertyName);

            dynamic related = _propertyInfo.GetValue(parent);
            dynamic current = value;

            // The comparison is bound at runtime: value 3 against 5 passes, while value 7 returns
            // an error ending ": 5".
            if (current == null || related == null || current <= related)
                return null;

            return Error(related?.ToString());
        }
        
        private ClientValidationError Error(string currentValue)
        {
            return new ClientValidationError(
                ResourcesFinder.Get("NotLTEError") + ": " + currentValue);
        }
    }
}
