/*
 * Runs another validation attribute only while a Boolean property on the validated object is true,
 * and returns null otherwise.
 */
using System;
using System.Reflection;
using FENLEVIA.WPF.Validation.Model;

namespace FENLEVIA.WPF.Validation.API.Attributes
{
    [AttributeUsage(AttributeTargets.Property, AllowMultiple = true)]
    public class ConditionalAttribute : ValidationAttribute
    {
        private readonly ValidationAttribute _attribute;
        private readonly String _conditionalPropertyName;
        private PropertyInfo _propertyInfo;
        public ConditionalAttribute(String conditionalPropertyName, Type attributeType)
        {
            // The wrapped attribute is built through its parameterless constructor. A type that is
            // not a ValidationAttribute leaves null here and throws.
            this._attribute = Activator.CreateInstance(attributeType) as ValidationAttribute;
            if (_attribute == null)
                throw new ArgumentNullException("attribute");

            _conditionalPropertyName = conditionalPropertyName;
        }

        public override ClientValidationError Validate(Object value, Object parent)
        {
            // The property is looked up once, from the first parent seen, and is reused for every
            // later call.
            if (_propertyInfo == null)
                _propertyInfo = parent?.GetType()?.GetProperty(_conditionalPropertyName, BindingFlags.Public | BindingFlags.Instance);

            if (_propertyInfo == null)
                throw new InvalidOperationException("Property not found: " + _conditionalPropertyName);

            // The property must hold a Boolean; any other type makes this cast throw.
            if ((Boolean)_propertyInfo.GetValue(parent))
                return _attribute.Validate(value, parent);
            return null;
        }
    }
}
