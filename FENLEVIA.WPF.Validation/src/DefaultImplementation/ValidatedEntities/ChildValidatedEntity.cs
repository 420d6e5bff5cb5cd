/*
 * Treats a property that holds another validation host as one entity. Validating it validates the
 * child without notifying parents and reports a single inner-error marker if the child ends up
 * with errors.
 */
using System;
using System.Reflection;
using FENLEVIA.WPF.Validation.Interfaces;
using FENLEVIA.WPF.Validation.Model;

namespace FENLEVIA.WPF.Validation.DefaultImplementation.ValidatedEntities
{
    public class ChildValidatedEntity : IValidated
    {
        private readonly PropertyInfo _propertyInfo;

        public String PropertyName => _propertyInfo.Name;

        public ChildValidatedEntity(PropertyInfo propertyInfo)
        {
            this._propertyInfo = propertyInfo;
        }

        public ClientValidationError[] Validate(Object owner)
        {
            if (!(_propertyInfo.GetValue(owner) is IValidationHost instance))
                return null;

            instance.ValidateAll(false);
            if (!instance.HasErrors)
                return null;

            return new[] { new ClientInnerValidationError() };
        }

        /// <summary>
        /// Only reads the child's current state, without running its rules.
        /// </summary>
        public Boolean HasInnerErrors(Object owner) => (_propertyInfo.GetValue(owner) as IValidationHost)?.HasErrors == true;
    }
}
