/*
 * Copies property values between objects by reflection, and reads or writes single properties by
 * name with an exact type check. CloneObject and the CloneProperties overloads check their
 * arguments and pass to ClonePropertiesInternal. That method takes property tables for each
 * runtime type from five static caches, finds the names present on both sides, and copies each
 * name through the first matching pair of source and destination properties. PropertyDictionary
 * builds those tables, dropping indexers and properties marked with CloneIgnoreAttribute. The
 * caches are filled on the first use of a type and are read and written only inside
 * ThreadingUtils.LockedInvoke.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace FENLEVIA.Common.Utils;

public static class ObjectUtils
{
    /// <summary>
    /// Two nulls are equal and a null against a value is not. Two values compare with
    /// value1.Equals, so the result follows the first argument's Equals override.
    /// </summary>
    public static bool NullableEquals (this object? value1, object? value2)
    {
        var equals = value1 == null && value2 == null;
        // Because of short-circuit evaluation, value1.Equals is reached only when both values are
        // non-null, so it never receives a null.
        equals = equals || (value1 != null && value2 != null && value1.Equals (value2));
        return equals;
    }

    /// <summary>
    ///     Clone an object
    /// </summary>
    /// <typeparam name="TObject">Type of the object to clone</typeparam>
    /// <param name="source">Source object</param>
    /// <returns>Objectclone</returns>
    /// <remarks>The operation supports communication objects</remarks>
    public static TObject CloneObject<TObject> (TObject source) where TObject : class
    {
        if (source == null) throw new ArgumentNullException (nameof (source));
        // The clone is created from the source's runtime type, not from TObject, so a derived
        // instance passed as a base type is cloned as the derived type. Activator.CreateInstance
        // needs a public parameterless constructor on that type.
        var clone = (TObject) (Activator.CreateInstance (source.GetType ()) ?? throw new ArgumentNullException (nameof (source)));
        // No filter type is passed, so every shared name is copied if a matching pair of
        // properties can carry its value.
        CloneProperties (source, clone);
        return clone;
    }

    /// <summary>
    ///     Clone object properties
    /// </summary>
    /// <param name="source">Source object</param>
    /// <param name="destination">Destination object</param>
    /// <remarks>The operation supports communication objects</remarks>
    public static void CloneProperties (object source, object destination)
    {
        if (source == null) throw new ArgumentNullException (nameof (source));
        if (destination == null) throw new ArgumentNullException (nameof (destination));
        // A null type means no filter: every shared name is considered, and non-public names are
        // used exactly as reflected, with no prefix trimmed.
        ClonePropertiesInternal (source, destination, null);
    }

    /// <summary>
    ///     Clone object properties
    /// </summary>
    /// <typeparam name="TObject">Type used for clone operation</typeparam>
    /// <param name="source">Source object</param>
    /// <param name="destination">Destination object</param>
    /// <remarks>The operation supports communication objects</remarks>
    public static void CloneProperties<TObject> (object source, object destination)
    {
        // Generic form of the typed overload; TObject only selects which property names are
        // copied.
        CloneProperties (source, destination, typeof (TObject));
    }

    /// <summary>
    ///     Clone object properties
    /// </summary>
    /// <param name="source">Source object</param>
    /// <param name="destination">Destination object</param>
    /// <param name="type">Type used for clone operation</param>
    /// <remarks>The operation supports communication objects</remarks>
    public static void CloneProperties (object source, object destination, Type type)
    {
        if (source == null) throw new ArgumentNullException (nameof (source));
        if (destination == null) throw new ArgumentNullException (nameof (destination));
        // Both objects must be instances of type (equal to it, derived from it or implementing
        // it), because the copy is limited to names declared by type.
        if (!type.IsInstanceOfType (source)) throw new ArgumentException (StringUtils.FormatArgs ("Source type {0} not derived from or equal to type {1}", source.GetType (), type));
        if (!type.IsInstanceOfType (destination)) throw new ArgumentException (StringUtils.FormatArgs ("Destination type {0} not derived from or equal to type {1}", destination.GetType (), type));
        ClonePropertiesInternal (source, destination, type);
    }

    /// <summary>
    ///     Get property value of an objct
    /// </summary>
    /// <param name="source">Source object</param>
    /// <param name="name">Property name</param>
    /// <returns>Property value</returns>
    /// <remarks>Usefull to read internal properties of communication objects</remarks>
    public static object? GetPropertyValue (this object source, string name)
    {
        // Passing object as T turns off the type check in the generic overload, so a property of
        // any type can be read.
        var value = GetPropertyValue<object?> (source, name);
        return value;
    }

    /// <summary>
    ///     Get property value of an object
    /// </summary>
    /// <typeparam name="T">Property type</typeparam>
    /// <param name="source">Source object</param>
    /// <param name="name">Property name</param>
    /// <returns>Property value</returns>
    /// <remarks>Usefull to read internal properties of communication objects</remarks>
    public static T? GetPropertyValue<T> (this object source, string name)
    {
        if (source == null) throw new ArgumentNullException (nameof (source));
        if (StringUtils.IsNullOrWhiteSpace (name)) throw new ArgumentNullException (nameof (name));
        // Type.GetProperty with only a name finds public properties, instance or static, by
        // case-sensitive name. It throws AmbiguousMatchException when more than one public
        // property has that name, as when a derived class hides a base one.
        var property = source.GetType ().GetProperty (name);
        if (property == null) throw new Exception (StringUtils.FormatArgs ("Property '{0}' not found", name));
        // T must equal the property type exactly unless T is object. Reading an int property as
        // long, or as int?, fails here even though the value would convert.
        if (typeof (T) != typeof (object) && property.PropertyType != typeof (T)) throw new Exception (StringUtils.FormatArgs ("Property '{0}' type mismatch ({1})", name, property.PropertyType));
        var opts = ReflectionUtils.GetValueOptimized (property, source);
        // A null value yields default(T) instead of reaching the cast.
        var value = opts == null ? default : (T) opts;
        return value;
    }

    /// <summary>
    ///     Set property value of an object
    /// </summary>
    /// <typeparam name="T">Property type</typeparam>
    /// <param name="source">Source object</param>
    /// <param name="name">Property name</param>
    /// <param name="value">New property value</param>
    /// <remarks>Usefull to set internal properties of communication objects</remarks>
    public static void SetPropertyValue<T> (this object source, string name, T value)
    {
        if (source == null) throw new ArgumentNullException (nameof (source));
        if (StringUtils.IsNullOrWhiteSpace (name)) throw new ArgumentNullException (nameof (name));
        var property = source.GetType ().GetProperty (name);
        if (property == null) throw new Exception (StringUtils.FormatArgs ("Property '{0}' not found", name));
        // There is no object escape here: T, often inferred from the argument, must equal the
        // property type. Passing an int literal for a long property throws.
        if (property.PropertyType != typeof (T)) throw new Exception (StringUtils.FormatArgs ("Property '{0}' type mismatch ({1})", name, property.PropertyType));
        ReflectionUtils.SetValueOptimized (property, source, value);
    }

    #region Utilities

    /// <summary>
    /// Copy engine shared by all CloneProperties overloads. With a type it also handles explicit
    /// interface implementations, whose reflected names carry the interface's full name and a dot
    /// as a prefix, such as A.IFoo.Id for IFoo in namespace A.
    /// </summary>
    static void ClonePropertiesInternal (object source, object destination, Type? type)
    {
        Dictionary<string, PropertyInfo>? properties = null;
        // The names allowed for a typed copy are the public instance properties of type, cached
        // for each type under the lock on _properties.
        if (type != null)
            properties = ThreadingUtils.LockedInvoke (_properties, () =>
            {
                if (!_properties.ContainsKey (type))
                {
                    var types = new List<Type> {type};
                    // An interface's GetProperties returns only its own members, so for an
                    // interface the properties of each interface it inherits are added. A class
                    // type already yields its inherited public properties.
                    if (type.IsInterface) types.AddRange (type.GetInterfaces ());
                    _properties.Add (type, PropertyDictionary (type, types.SelectMany (item => item.GetProperties (BindingFlags.Public | BindingFlags.Instance))));
                }

                return _properties[type];
            });
        // Assigned inside the locked lambda below, together with the public table, so both tables
        // for a type are read under the same lock.
        Dictionary<string, PropertyInfo>? sourceInternalProperties = null;
        var sourceProperties = ThreadingUtils.LockedInvoke (_readableProperties, () =>
        {
            // A type's public and non-public readable tables are built together under the lock on
            // _readableProperties. As a result, _readableInternalProperties is touched only inside
            // that lock and holds a key exactly when _readableProperties does.
            if (!_readableProperties.ContainsKey (source.GetType ()))
            {
                _readableProperties.Add (source.GetType (), PropertyDictionary (source.GetType (), source.GetType ().GetProperties (BindingFlags.Public | BindingFlags.Instance).Where (property => property.CanRead)));
                _readableInternalProperties.Add (source.GetType (), PropertyDictionary (source.GetType (), source.GetType ().GetProperties (BindingFlags.NonPublic | BindingFlags.Instance).Where (property => property.CanRead)));
            }

            sourceInternalProperties = _readableInternalProperties[source.GetType ()];
            return _readableProperties[source.GetType ()];
        });
        Dictionary<string, PropertyInfo>? destinationInternalProperties = null;
        // The destination follows the same pattern but keeps only writable properties, with
        // _writableInternalProperties guarded by the lock on _writableProperties.
        var destinationProperties = ThreadingUtils.LockedInvoke (_writableProperties, () =>
        {
            if (!_writableProperties.ContainsKey (destination.GetType ()))
            {
                _writableProperties.Add (destination.GetType (), PropertyDictionary (destination.GetType (), destination.GetType ().GetProperties (BindingFlags.Public | BindingFlags.Instance).Where (property => property.CanWrite)));
                _writableInternalProperties.Add (destination.GetType (), PropertyDictionary (destination.GetType (), destination.GetType ().GetProperties (BindingFlags.NonPublic | BindingFlags.Instance).Where (property => property.CanWrite)));
            }

            destinationInternalProperties = _writableInternalProperties[destination.GetType ()];
            return _writableProperties[destination.GetType ()];
        });
        // Candidate names are those the destination can write and the source can read. Each side
        // adds its public names, its non-public names and, when a type is given, its non-public
        // names with the type's full name and a dot trimmed from the front. For example, with type
        // A.IFoo, a source public Id and a destination private A.IFoo.Id give the common name Id.
        var names = destinationProperties.Keys.Union (destinationInternalProperties.Keys.Union (type == null ? Array.Empty<string> () : destinationInternalProperties.Keys.Select (name => StringUtils.TrimStart (name, StringUtils.FormatArgs ("{0}.", type.FullName ?? "")))))
                                         .Intersect (sourceProperties.Keys.Union (sourceInternalProperties.Keys.Union (type == null ? Array.Empty<string> () : sourceInternalProperties.Keys.Select (name => StringUtils.TrimStart (name, StringUtils.FormatArgs ("{0}.", type.FullName ?? ""))))));
        // With a type, names outside the type's own properties are dropped, so members added by a
        // derived class are left untouched.
        if (type != null) names = names.Intersect (properties.Keys);
        // Each name is copied through at most one pair, chosen by the first branch that matches. A
        // name with no pair of compatible types is skipped without error.
        names.Distinct ().ForEach (name =>
        {
            try
            {
                // Pairings are tried in a fixed order, first with identical property types and
                // then again with any source type the destination type is assignable from. Within
                // each pass the order is: public to public, public source to non-public or
                // prefixed destination, non-public or prefixed source to public, then non-public
                // to non-public. For example, a string source into an object destination matches
                // only in the second pass.
                if (destinationProperties.ContainsKey (name) && sourceProperties.ContainsKey (name) && destinationProperties[name].PropertyType == sourceProperties[name].PropertyType)
                    ReflectionUtils.SetValueOptimized (destinationProperties[name], destination, ReflectionUtils.GetValueOptimized (sourceProperties[name], source));
                else if (destinationInternalProperties.ContainsKey (name) && sourceProperties.ContainsKey (name) && destinationInternalProperties[name].PropertyType == sourceProperties[name].PropertyType)
                    ReflectionUtils.SetValueOptimized (destinationInternalProperties[name], destination, ReflectionUtils.GetValueOptimized (sourceProperties[name], source));
                else if (type != null && destinationInternalProperties.ContainsKey (StringUtils.FormatArgs ("{0}.{1}", type.FullName ?? "", name)) && sourceProperties.ContainsKey (name) && destinationInternalProperties[StringUtils.FormatArgs ("{0}.{1}", type.FullName ?? "", name)].PropertyType == sourceProperties[name].PropertyType)
                    ReflectionUtils.SetValueOptimized (destinationInternalProperties[StringUtils.FormatArgs ("{0}.{1}", type.FullName ?? "", name)], destination, ReflectionUtils.GetValueOptimized (sourceProperties[name], source));
                else if (destinationProperties.ContainsKey (name) && sourceInternalProperties.ContainsKey (name) && destinationProperties[name].PropertyType == sourceInternalProperties[name].PropertyType)
                    ReflectionUtils.SetValueOptimized (destinationProperties[name], destination, ReflectionUtils.GetValueOptimized (sourceInternalProperties[name], source));
                else if (type != null && destinationProperties.ContainsKey (name) && sourceInternalProperties.ContainsKey (StringUtils.FormatArgs ("{0}.{1}", type.FullName ?? "", name)) && destinationProperties[name].PropertyType == sourceInternalProperties[StringUtils.FormatArgs ("{0}.{1}", type.FullName ?? "", name)].PropertyType)
                    ReflectionUtils.SetValueOptimized (destinationProperties[name], destination, ReflectionUtils.GetValueOptimized (sourceInternalProperties[StringUtils.FormatArgs ("{0}.{1}", type.FullName ?? "", name)], source));
                else if (destinationInternalProperties.ContainsKey (name) && sourceInternalProperties.ContainsKey (name) && destinationInternalProperties[name].PropertyType == sourceInternalProperties[name].PropertyType)
                    ReflectionUtils.SetValueOptimized (destinationInternalProperties[name], destination, ReflectionUtils.GetValueOptimized (sourceInternalProperties[name], source));
                else if (type != null && destinationInternalProperties.ContainsKey (StringUtils.FormatArgs ("{0}.{1}", type.FullName ?? "", name)) && sourceInternalProperties.ContainsKey (StringUtils.FormatArgs ("{0}.{1}", type.FullName ?? "", name)) && destinationInternalProperties[StringUtils.FormatArgs ("{0}.{1}", type.FullName ?? "", name)].PropertyType == sourceInternalProperties[StringUtils.FormatArgs ("{0}.{1}", type.FullName ?? "", name)].PropertyType)
                    ReflectionUtils.SetValueOptimized (destinationInternalProperties[StringUtils.FormatArgs ("{0}.{1}", type.FullName ?? "", name)], destination, ReflectionUtils.GetValueOptimized (sourceInternalProperties[StringUtils.FormatArgs ("{0}.{1}", type.FullName ?? "", name)], source));
                else if (destinationProperties.ContainsKey (name) && sourceProperties.ContainsKey (name) && destinationProperties[name].PropertyType.IsAssignableFrom (sourceProperties[name].PropertyType))
                    ReflectionUtils.SetValueOptimized (destinationProperties[name], destination, ReflectionUtils.GetValueOptimized (sourceProperties[name], source));
                else if (destinationInternalProperties.ContainsKey (name) && sourceProperties.ContainsKey (name) && destinationInternalProperties[name].PropertyType.IsAssignableFrom (sourceProperties[name].PropertyType))
                    ReflectionUtils.SetValueOptimized (destinationInternalProperties[name], destination, ReflectionUtils.GetValueOptimized (sourceProperties[name], source));
                else if (type != null && destinationInternalProperties.ContainsKey (StringUtils.FormatArgs ("{0}.{1}", type.FullName ?? "", name)) && sourceProperties.ContainsKey (name) && destinationInternalProperties[StringUtils.FormatArgs ("{0}.{1}", type.FullName ?? "", name)].PropertyType.IsAssignableFrom (sourceProperties[name].PropertyType))
                    ReflectionUtils.SetValueOptimized (destinationInternalProperties[StringUtils.FormatArgs ("{0}.{1}", type.FullName ?? "", name)], destination, ReflectionUtils.GetValueOptimized (sourceProperties[name], source));
                else if (destinationProperties.ContainsKey (name) && sourceInternalProperties.ContainsKey (name) && destinationProperties[name].PropertyType.IsAssignableFrom (sourceInternalProperties[name].PropertyType))
                    ReflectionUtils.SetValueOptimized (destinationProperties[name], destination, ReflectionUtils.GetValueOptimized (sourceInternalProperties[name], source));
                else if (type != null && destinationProperties.ContainsKey (name) && sourceInternalProperties.ContainsKey (StringUtils.FormatArgs ("{0}.{1}", type.FullName ?? "", name)) && destinationProperties[name].PropertyType.IsAssignableFrom (sourceInternalProperties[StringUtils.FormatArgs ("{0}.{1}", type.FullName ?? "", name)].PropertyType))
                    ReflectionUtils.SetValueOptimized (destinationProperties[name], destination, ReflectionUtils.GetValueOptimized (sourceInternalProperties[StringUtils.FormatArgs ("{0}.{1}", type.FullName ?? "", name)], source));
                else if (destinationInternalProperties.ContainsKey (name) && sourceInternalProperties.ContainsKey (name) && destinationInternalProperties[name].PropertyType.IsAssignableFrom (sourceInternalProperties[name].PropertyType))
                    ReflectionUtils.SetValueOptimized (destinationInternalProperties[name], destination, ReflectionUtils.GetValueOptimized (sourceInternalProperties[name], source));
                else if (type != null && destinationInternalProperties.ContainsKey (StringUtils.FormatArgs ("{0}.{1}", type.FullName ?? "", name)) && sourceInternalProperties.ContainsKey (StringUtils.FormatArgs ("{0}.{1}", type.FullName ?? "", name)) && destinationInternalProperties[StringUtils.FormatArgs ("{0}.{1}", type.FullName ?? "", name)].PropertyType.IsAssignableFrom (sourceInternalProperties[StringUtils.FormatArgs ("{0}.{1}", type.FullName ?? "", name)].PropertyType))
                    ReflectionUtils.SetValueOptimized (destinationInternalProperties[StringUtils.FormatArgs ("{0}.{1}", type.FullName ?? "", name)], destination, ReflectionUtils.GetValueOptimized (sourceInternalProperties[StringUtils.FormatArgs ("{0}.{1}", type.FullName ?? "", name)], source));
            }
            catch (Exception exception)
            {
                // Any failure while reading or writing, including exceptions from the accessors,
                // is wrapped with the property name and filter type. The remaining names are not
                // copied, and properties already set stay set.
                throw new Exception (StringUtils.FormatArgs ("Error during clone property {0} of type {1}", name, type), exception);
            }
        });
    }

    /// <summary>
    /// Builds a name-to-property table for one type and throws when a name appears twice. This
    /// happens when a derived class hides a base property with new and GetProperties returns both,
    /// or when two inherited interfaces declare the same name.
    /// </summary>
    static Dictionary<string, PropertyInfo> PropertyDictionary (Type type, IEnumerable<PropertyInfo> properties)
    {
        var result = new Dictionary<string, PropertyInfo> ();
        // Indexers are skipped because they need index arguments and cannot be copied by name
        // alone.
        properties.Where (property => !property.GetIndexParameters ().Any () && !IgnoreProperty (property)).ForEach (property =>
        {
            if (result.ContainsKey (property.Name)) throw new Exception (StringUtils.FormatArgs ("Cannot clone duplicated property {0} for type {1}", property.Name, type));
            result.Add (property.Name, property);
        });
        return result;
    }

    static bool IgnoreProperty (PropertyInfo property)
    {
        // A property marked with CloneIgnoreAttribute is left out of every table built here, so a
        // clone never reads or writes it.
        var result = property.GetCustomAttributes (typeof (CloneIgnoreAttribute), false).Any ();
        return result;
    }

    #endregion

    #region Fields

    /// <summary>
    /// Cache of the names a typed copy may use, keyed by the filter type. Entries are never
    /// removed.
    /// </summary>
    static readonly Dictionary<Type, Dictionary<string, PropertyInfo>> _properties = new();
    /// <summary>
    /// Public and non-public writable properties for each destination runtime type. The pair is
    /// filled together under the lock on _writableProperties.
    /// </summary>
    static readonly Dictionary<Type, Dictionary<string, PropertyInfo>> _writableProperties = new();
    static readonly Dictionary<Type, Dictionary<string, PropertyInfo>> _writableInternalProperties = new();
    /// <summary>
    /// Public and non-public readable properties for each source runtime type. The pair is filled
    /// together under the lock on _readableProperties.
    /// </summary>
    static readonly Dictionary<Type, Dictionary<string, PropertyInfo>> _readableProperties = new();
    static readonly Dictionary<Type, Dictionary<string, PropertyInfo>> _readableInternalProperties = new();

    #endregion
}
