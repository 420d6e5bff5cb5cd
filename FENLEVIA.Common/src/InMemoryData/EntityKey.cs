using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Security.Cryptography;
using FENLEVIA.Common.Utils;

namespace FENLEVIA.Common.InMemoryData
{
    /// <summary>
    /// A key containing 1 or possibility more identifying values of an entity, i.e. property values computing entity uniqueness.
    /// 
    /// Remarks: Supplied properties are considered, where each property's name is used for hash computation. Hence, multiple
    /// entities of the same type supplying the same properties in the same order while having same values, would evaluate equal.
    /// Mind that each property should be supplied ONCE. An insight operation to check whether a property is already considered 
    /// can be made with the insight API.
    /// </summary>
    internal sealed class EntityKey : IEquatable<EntityKey>
    {
        /// <summary>
        /// The bound entity
        /// </summary>
        EntityBase _entity;

        /// <summary>
        /// Data type for keys
        /// </summary>
        private class Data
        {
            /// <summary>
            /// Properties by names to supply for key computation, in order
            /// </summary>
            public Dictionary<string, PropertyInfo> PropertiesDictionary { get; set; }

            /// <summary>
            /// Considered properties names
            /// </summary>
            public HashSet<string> PropertiesNames { get; set; }

            /// <summary>
            /// Useful for performance in certain cases
            /// </summary>
            public HashSet<PropertyInfo> Properties { get; set; }
        }

        /// <summary>
        /// Keys data per types
        /// </summary>
        static Dictionary<Type, Data> _keysData = new Dictionary<Type, Data>();
        /// <summary>
        /// Per-instance copy of this type's entry, so later reads skip the shared dictionary.
        /// </summary>
        Data _data;

        #region ctor

        /// <summary>
        /// Initializes the key for a given entity and consider any iark'ed property as identifying, or;
        /// </summary>
        /// <param name="entity">The entity to provide the key</param>
        public EntityKey(EntityBase entity)
            : this(entity, null)
        {

        }

        /// <summary>
        /// Per-thread change flag, used while the entity is not orphaned.
        /// </summary>
        ThreadStatic<bool> _changed = new ThreadStatic<bool>();
        string _stringValue = string.Empty;
        /// <summary>
        /// Makes sure the first commit or rollback always recomputes the key.
        /// </summary>
        bool _firstCommit = true;
        bool _orphanChanged = false;

        /// <summary>
        /// Initializes the key for a given entity and consider any iark'ed property as identifying
        /// </summary>
        /// <param name="entity"></param>
        /// <param name="keyChanged"></param>
        public EntityKey(EntityBase entity, EntityKey keyChanged)
        {
            _entity = entity;

            // With no marked properties, no handlers are attached. HashCode then stays 0,
            // HashString stays null and ToString returns an empty string.
            if (Enabled)
            {
                Refresh();

                _entity.PropertyChanged += (sender, args) =>
                {
                    if (Contains(args.PropertyName))
                    {
                        // While the entity is orphaned, or when no linked key was given, the key
                        // is recomputed at once. Otherwise recomputation waits for commit or
                        // rollback.
                        if (_entity.Orphan || keyChanged == null)
                            Refresh();

                        Changed = true;
                    }
                };

                _entity.OnBeforeCommit += (sender, args) =>
                {
                    // Recomputes without clearing the flags, so OnCommit still sees them set and
                    // recomputes once more before clearing them.
                    if (((_firstCommit || Changed) || (keyChanged != null && keyChanged.Changed)))
                        Refresh();
                };

                _entity.OnCommit += (sender, args) =>
                {
                    // The first commit always recomputes, even when nothing changed. A change to
                    // the linked key also forces a recomputation here.
                    if (((_firstCommit || Changed) || (keyChanged != null && keyChanged.Changed)))
                    {
                        Refresh();

                        // Changed clears whichever store the current Orphan state selects. A flag
                        // set under the other state stays set.
                        _firstCommit = Changed = false;
                    }
                };

                _entity.OnRollback += (sender, args) =>
                {
                    // After a rollback, the values are read again so that the hash and text match
                    // the restored values.
                    if (((_firstCommit || Changed) || (keyChanged != null && keyChanged.Changed)))
                    {
                        Refresh();

                        _firstCommit = Changed = false;
                    }
                };

                // Clears only the calling thread's flag. The orphan flag is left as it is.
                _entity.OnDispose += (sender, args) => _changed.Value = false;
            }
        }

        #endregion

        #region Properties

        /// <summary>
        /// Indicates whether the key is enabled, i.e. at least 1 consider elligable entity
        /// </summary>
        public bool Enabled
        {
            get { return (PropertiesCount > 0); }
        }

        /// <summary>
        /// Indicates whether the identifying values changed
        /// </summary>
        public bool Changed
        {
            // Tracked per thread for attached entities and in a plain field for orphaned ones.
            get { return (_entity.Orphan ? _orphanChanged : _changed.Value); }
            private set
            {
                if (_entity.Orphan)
                    _orphanChanged = value;
                else
                    _changed.Value = value;
            }
        }

        /// <summary>
        /// The considered propertie(s)
        /// </summary>
        public int PropertiesCount
        {
            get { return KeyData.Properties.Count; }
        }

        /// <summary>
        /// The values of the consider properties
        /// </summary>
        public Dictionary<string, object> PropertiesValues
        {
            get
            {
                // Keyed by property name, and values are read afresh on each access.
                var result = KeyData.Properties.ToDictionary
                (
                    property => property.Name,
                    property => property.GetValueOptimized(_entity)
                );

                return result;
            }
        }

        /// <summary>
        /// The generated hash code
        /// </summary>
        public int HashCode { get; private set; }

        /// <summary>
        /// A string representation of all pro-hash computation operands
        /// </summary>
        public string HashString { get; private set; }

        #endregion

        #region Properties Methods

        /// <summary>
        /// Gets the current entity's keys data
        /// </summary>
        private Data KeyData
        {
            get
            {
                if (_data == null)
                {
                    // The existence check and Add run inside one LockedInvoke call. Add throws on
                    // a type that is already present, so the check must stay inside it.
                    _keysData.LockedInvoke
                    (
                        () =>
                        {
                            if (!_keysData.ContainsKey(_entity.GetType()))
                            {
                                // Take all iark'ed properties
                                var properties = _entity
                                    .GetType()
                                    .GetProperties(BindingFlags.Instance | BindingFlags.Public)
                                    .Where
                                    (
                                        property =>
                                            property.CanRead &&
                                            property.GetCustomAttributes(true).Any(y => y is EntityKeyAttribute)
                                    ).ToList();

                                _keysData
                                    .Add
                                    (
                                        _entity.GetType(),
                                        new Data
                                        {
                                            PropertiesDictionary = properties.ToDictionary
                                                (
                                                    property => property.Name,
                                                    property => property
                                                ),

                                            PropertiesNames = properties
                                                .Select
                                                (
                                                    property => property.Name
                                                )
                                                .ToHashSet(),

                                            Properties = properties.ToHashSet()
                                        }
                                    );
                            }

                            _data = _keysData[_entity.GetType()];
                        }
                    );
                }

                return _data;
            }
        }

        private void Refresh()
        {
            // Refresh property values
            var values = PropertiesValues;

            // Order property values by name, and compute hash aggregate and hash string
            var valuesByName = values
                .ToDictionary
                (
                    pair => pair.Key,
                    pair => (pair.Value != null ? pair.Value.GetHashCode() : 0)
                )
                .OrderBy(pair => pair.Key)
                .ToList();

            // XOR ignores order. For example, A=5,B=3 and A=3,B=5 both give 6, and two equal
            // hashes cancel to 0. HashString still tells such cases apart because it pairs each
            // hash with its name.
            HashCode = valuesByName
                .Select
                (
                    pair => pair.Value
                )
                .AggregateOrDefault
                (
                    (x, y) => (x ^ y)
                );

            // Built from value hashes, not the values themselves, with names in sorted order.
            HashString = valuesByName
                .Select
                (
                    pair =>
                        "{0}={1}".FormatArgs
                        (
                            pair.Key,
                            pair.Value
                        )
                )
                .Join("###");

            // Uses the raw values in the enumeration order of PropertiesNames, which is unsorted.
            // This text may therefore order the properties differently from HashString.
            _stringValue = KeyData.PropertiesNames
                .Select
                (
                    name =>
                        "{0}={1}".FormatArgs
                        (
                            name,
                            values[name]
                        )
                )
                .Join(", ");
        }
        #endregion

        #region Public Methods
        /// <summary>
        /// Indicates whether a given property is being considered for the current key
        /// </summary>
        /// <param name="propertyName">The property name</param>
        /// <returns>True if the property is considered; false otherwise</returns>
        public bool Contains(string propertyName)
        {
            var result = KeyData.PropertiesNames.Contains(propertyName);
            return result;
        }

        /// <summary>
        /// Indicates whether a given property is being considered for the current key
        /// </summary>
        /// <param name="property">The property</param>
        /// <returns>True if the property is considered; false otherwise</returns>
        public bool Contains(PropertyInfo property)
        {
            var result = KeyData.Properties.Contains(property);
            return result;
        }
        #endregion

        #region Object Methods


        /// <summary>
        /// The hash code
        /// </summary>
        /// <returns></returns>
        public override int GetHashCode()
        {
            // Returns the result of the last recomputation, so it can change when identifying
            // values change. A key stored in a hash-based collection is then filed under a stale
            // hash.
            return HashCode;
        }

        /// <summary>
        /// Equality method for generic objects
        /// </summary>
        /// <param name="obj">Comparison object</param>
        /// <returns>True if the comparison object is a EntityKey with the same hash; false otherwise</returns>
        public override bool Equals(object obj)
        {
            // Any object that is not an EntityKey, including null, compares unequal.
            var result = Equals(obj as EntityKey);
            return result;
        }

        /// <summary>
        /// Equality method for conveniance
        /// </summary>
        /// <param name="other">Comparison object</param>
        /// <returns>True if the comparison object is a EntityKey with the same hash; false otherwise</returns>
        public bool Equals(EntityKey other)
        {
            // The first test compares names plus value hashes, which avoids reading the values
            // when the hashes already differ.
            var result =
                    (other != null) &&
                    (this.HashString == other.HashString);

            if (result)
            {
                var properties = PropertiesValues;
                var otherProperties = other.PropertiesValues;

                result = properties
                    .All
                    (
                        pair =>
                            pair.Value.NullableEquals
                            (
                                otherProperties.Retrieve(pair.Key)
                            )
                    )
                    &&
                    (otherProperties.Count == properties.Count);
            }

            return result;
        }

        /// <summary>
        /// The string representation of the key, which includes all pro-hash operands
        /// </summary>
        /// <returns>The string representation of the key</returns>
        public override string ToString()
        {
            return _stringValue;
        }
        #endregion
    }
}
