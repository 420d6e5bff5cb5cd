/*
 * Validates one property by reading its value through reflection and passing it, together with the
 * owning object, to each of its validation attributes.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using FENLEVIA.WPF.Validation.API.Attributes;
using FENLEVIA.WPF.Validation.Interfaces;
using FENLEVIA.WPF.Validation.Model;

namespace FENLEVIA.WPF.Validation.DefaultImplementation.ValidatedEntities
{
    public class AttributeBasedValidatedEntity : IValidated
    {
        private readonly PropertyInfo _propertyInfo;
        private readonly ValidationAttribute[] _attributes;

        public String PropertyName => _propertyInfo.Name;

        public AttributeBasedValidatedEntity(PropertyInfo propertyInfo, IEnumerable<ValidationAttribute> attributes)
        {
            this._propertyInfo = propertyInfo;
            this._attributes = attributes.ToArray();
        }

        public ClientValidationError[] Validate(Object owner)
        {
            // A null owner yields null, which SingleEntityValidator treats as no errors.
            if (owner == null)
                return null;

            var value = _propertyInfo.GetValue(owner);
            // One entry per attribute; passing attributes contribute nulls, which are filtered out
            // later.
            return _attributes?.Select(a => a.Validate(value, owner)).ToArray();
        }
    }
}
