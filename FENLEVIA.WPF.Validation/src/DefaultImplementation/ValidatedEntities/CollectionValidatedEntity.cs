/*
 * Validates every validation host in a collection property without notifying parents, and reports
 * one inner-error marker if any item has errors; a null or non-matching value yields null.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using FENLEVIA.WPF.Validation.Interfaces;
using FENLEVIA.WPF.Validation.Model;

namespace FENLEVIA.WPF.Validation.DefaultImplementation.ValidatedEntities
{
    public class CollectionValidatedEntity : IValidated
    {
        private readonly PropertyInfo _propertyInfo;

        public String PropertyName => _propertyInfo.Name;

        public CollectionValidatedEntity(PropertyInfo propertyInfo)
        {
            this._propertyInfo = propertyInfo;
        }

        public ClientValidationError[] Validate(Object owner)
        {
            if (!(_propertyInfo.GetValue(owner) is IEnumerable<IValidationHost> instance))
                return null;

            foreach (var validationHost in instance)
                validationHost.ValidateAll(false);

            // The collection is enumerated a second time here, so it must be re-enumerable; an
            // empty one gives null.
            return instance.Any(item => item.HasErrors) ? new[] { new ClientInnerValidationError() } : null;
        }
    }
}
