/*
 * Builds, for each runtime type, a factory that creates the property validators for instances of
 * that type. Reflection over public properties runs once per type under a lock. Each Get call then
 * invokes the factory, so every instance receives fresh SingleEntityValidator objects with their
 * own error state.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using FENLEVIA.WPF.Validation.API.Attributes;
using FENLEVIA.WPF.Validation.DefaultImplementation.ValidatedEntities;
using FENLEVIA.WPF.Validation.Interfaces;

namespace FENLEVIA.WPF.Validation.DefaultImplementation
{
    public class TypedEntitiesValidationRulesCache : ITypedEntitiesValidationRulesCache
    {
        private readonly object _dictionaryLock = new object();
        private Dictionary<Type, Func<SingleEntityValidator[]>> _cache = new Dictionary<Type, Func<SingleEntityValidator[]>>();

        public TypedEntitiesValidationRulesCache()
        {
        }

        public SingleEntityValidator[] Get(Object instance)
        {
            // A null instance yields null instead of an empty array.
            if (instance == null)
                return null;

            lock (_dictionaryLock)
            {
                var type = instance.GetType();
                if (!_cache.ContainsKey(type))
                    CacheEntitiesFor(type);
                // The factory also runs inside the lock, so building validators is serialized
                // across callers.
                return _cache[type].Invoke();
            }
        }

        private void CacheEntitiesFor(Type type)
        {
            var props = GetProperties(type).ToArray();
            // A property can feed several entities, for example one with validation attributes
            // that is also a child host. Grouping by name below merges them into one validator.
            var attributeBasedEntities = props.Where(p => Attribute.IsDefined(p, typeof(ValidationAttribute))).Select(p => new AttributeBasedValidatedEntity(p, p.GetCustomAttributes(typeof(ValidationAttribute), true).Cast<ValidationAttribute>()));
            var collectionBasedEntites = props.Where(p => typeof(IEnumerable<IValidationHost>).IsAssignableFrom(p.PropertyType)).Select(p => new CollectionValidatedEntity(p));
            var childEntitiess = props.Where(p => typeof(IValidationHost).IsAssignableFrom(p.PropertyType)).Select(p => new ChildValidatedEntity(p));
            var compound = attributeBasedEntities.Cast<IValidated>().Concat(collectionBasedEntites.Cast<IValidated>()).Concat(childEntitiess.Cast<IValidated>()).ToArray();
            var fabric = new Func<SingleEntityValidator[]>(() => compound.GroupBy(p => p.PropertyName).Distinct().Select(g => new SingleEntityValidator(type, g.Key, g.ToArray())).ToArray());
            _cache.Add(type, fabric);
        }

        private IEnumerable<PropertyInfo> GetProperties(Type type)
        {
            // Properties marked NotValidated are skipped for all three kinds of entity.
            return type.GetProperties().Where(p => !Attribute.IsDefined(p, typeof(NotValidated)));
        }
    }
}
