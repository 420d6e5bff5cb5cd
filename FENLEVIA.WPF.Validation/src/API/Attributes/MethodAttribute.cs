/*
 * Hands validation to a parameterless non-public instance method of the parent and ignores the
 * property value; that method's ClientValidationError, or null for success, is returned unchanged.
 */
using System;
using System.Reflection;
using FENLEVIA.Common.WPF;
using FENLEVIA.WPF.Validation.Model;

namespace FENLEVIA.WPF.Validation.API.Attributes
{
    public class MethodAttribute : ValidationAttribute
    {
        private MethodInfo  _methodInfo;
        private readonly string _methodName;
        
        public MethodAttribute(string methodName)
        {
            _methodName = methodName;
        }

        /// <inheritdoc/>
        public override ClientValidationError Validate(object value, object parent)
        {
            _methodInfo ??= parent
                ?.GetType()
                ?.GetMethod(_methodName, BindingFlags.Instance | BindingFlags.NonPublic);

            if (_methodInfo is null)
                throw new InvalidOperationException("Method not found: " + _methodName);

            // A result that is not a ClientValidationError makes this cast throw.
            return (ClientValidationError)_methodInfo.Invoke(parent, null);
        }
    }
}
