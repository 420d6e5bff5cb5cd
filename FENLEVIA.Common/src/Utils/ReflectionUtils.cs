/*
 * Reflection helpers. They cache compiled property getters and setters, find manifest resources by
 * namespace and extension, and load images embedded either through a Properties.Resources class or
 * as raw manifest streams. Getters and setters are built once for each PropertyInfo from
 * expression trees and kept in static dictionaries, and each dictionary is read and filled inside
 * LockedInvoke.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Linq.Expressions;
using System.Reflection;
using System.Resources;

namespace FENLEVIA.Common.Utils;

/// <summary>
/// Provides functions for .NET reflection.
/// </summary>
public static class ReflectionUtils
{
    #region Methods

    /// <summary>
    /// These caches are shared by every caller for the life of the process, and their entries are
    /// never removed.
    /// </summary>
    private static readonly Dictionary<PropertyInfo, Func<object, object>> _getters = [];
    private static readonly Dictionary<PropertyInfo, Action<object, object>> _setters = [];

    /// <summary>
    /// The first call for a property compiles and stores its getter under the lock. Later calls
    /// reuse it, and the getter itself runs outside the lock.
    /// </summary>
    public static object GetValueOptimized(this PropertyInfo property, object obj)
    {
        var value = _getters.LockedInvoke(() =>
        {
            if (!_getters.ContainsKey(property))
                _getters.Add(property, UntypedGetter(property));

            return _getters[property];
        });

        return value(obj);
    }

    /// <summary>
    /// Same caching as the getter. The value is cast to the property type inside the compiled
    /// delegate, so a value of the wrong type fails when the setter is invoked.
    /// </summary>
    public static void SetValueOptimized(this PropertyInfo property, object obj, object value)
    {
        var setter = _setters.LockedInvoke(() =>
        {
            if (!_setters.ContainsKey(property))
                _setters.Add(property, UntypedSetter(property));

            return _setters[property];
        });

        setter(obj, value);
    }

    /// <summary>
    /// Gets the manifest resource stream.
    /// </summary>
    /// <param name="assembly">The assembly.</param>
    /// <param name="resourcesNamespace">The resources namespace.</param>
    /// <param name="fileName">Name of the file.</param>
    public static Stream? GetManifestResourceStream(this Assembly assembly, string resourcesNamespace, string fileName)
    {
        // For example, "App.Res" and "logo.png" look up "App.Res.logo.png". The result is null
        // when no such resource exists.
        return assembly.GetManifestResourceStream(resourcesNamespace + "." + fileName);
    }

    /// <summary>
    /// Gets the embedded resources in assembly.
    /// </summary>
    /// <param name="assembly">The assembly.</param>
    /// <param name="resourcesNamespace">The resources namespace.</param>
    /// <param name="fileExtensions">The file extensions.</param>
    public static IEnumerable<string> GetResources(this Assembly assembly, string resourcesNamespace, params string[] fileExtensions)
        => assembly.GetManifestResourceNames().Where(resource => resource.StartsWith(resourcesNamespace + ".")
                                                              && fileExtensions.Any(ext => resource.EndsWith(ext)));

    /// <summary>
    /// Gives names relative to the namespace; for example, "App.Res.logo.png" becomes "logo.png".
    /// </summary>
    public static IEnumerable<string> GetResourceFileNames(this Assembly assembly, string resourcesNamespace, params string[] fileExtensions)
        => GetResources(assembly, resourcesNamespace, fileExtensions).Select(resource => resource.TrimStart(resourcesNamespace + "."));

    public static Image? GetImage(string name, string imageExtension, ImageSize size)
    {
        // GetCallingAssembly resolves to the assembly whose code called this overload, so images
        // are looked up there.
        return GetImage(Assembly.GetCallingAssembly(), name, imageExtension, size);
    }

    /// <summary>
    /// Gets the image.
    /// </summary>
    /// <param name="assembly">The assembly.</param>
    /// <param name="name">The name.</param>
    /// <param name="imageExtension">The image extension.</param>
    /// <param name="size">The size.</param>
    public static Image? GetImage(this Assembly assembly, string name, string imageExtension, ImageSize size)
    {
        Image? resourceImage = null;

        try
        {
            // An empty name or extension skips the lookup and returns null.
            if (!name.IsNullOrEmpty() && !imageExtension.IsNullOrEmpty())
            {
                var assemblyName = assembly.GetName().Name;

                var resourceManager = "{0}.Properties.Resources".FormatArgs(assemblyName);
                // For example, assembly "App", name "save", Small16 and "png" give
                // "App.Images.save_16x16.png".
                var resource = "{0}.Images.{1}_{2}.{3}".FormatArgs(assemblyName, name, GetImageSizeString(size), imageExtension);

                var resources = Assembly.GetExecutingAssembly().GetManifestResourceNames();

                if (resources.Contains(resourceManager))
                    resourceImage = (Image?)new ResourceManager(resourceManager, assembly).GetObject(resource);
                // When the resource manager yields nothing, the image is read directly from the
                // manifest stream under the same name.
                if (resourceImage == null)
                {
                    using var resourceStream = assembly.GetManifestResourceStream(resource);
                    resourceImage = new Bitmap(resourceStream);
                }
            }
        }
        catch (Exception ex)
        {
            // Any failure, including a missing stream, is rethrown as one exception that keeps the
            // original as its inner exception.
            throw new Exception("Error during resource image retrieving", ex);
        }
        return resourceImage;
    }

    /// <summary>
    /// Compiles the lambda (T t) =&gt; (object)t.Member. Calls go through DynamicInvoke, so an
    /// instance of the wrong type fails at call time rather than at compile time.
    /// </summary>
    private static Func<object, object> UntypedGetter(MemberInfo memberInfo)
    {
        Type type = memberInfo.DeclaringType;
        ParameterExpression instance = Expression.Parameter(type, "t");
        MemberExpression member = Expression.MakeMemberAccess(instance, memberInfo);
        UnaryExpression cast = Expression.Convert(member, typeof(object));

        Delegate d = Expression.Lambda(cast, instance).Compile();

        var func = new Func<object, object>(obj => d.DynamicInvoke(obj));

        return func;
    }

    /// <summary>
    /// Compiles the lambda (T t, object p) =&gt; t.Member = (MemberType)p, using GetUnderlyingType
    /// for the cast target.
    /// </summary>
    private static Action<object, object> UntypedSetter(MemberInfo memberInfo)
    {
        Type type = memberInfo.DeclaringType;
        ParameterExpression instance = Expression.Parameter(type, "t");
        MemberExpression member = Expression.MakeMemberAccess(instance, memberInfo);

        ParameterExpression parameter = Expression.Parameter(typeof(object), "p");
        UnaryExpression arg = Expression.Convert(parameter, memberInfo.GetUnderlyingType());
        BinaryExpression assign = Expression.Assign(member, arg);

        Delegate d = Expression.Lambda(assign, instance, parameter).Compile();

        var action = new Action<object, object>((obj, value) => d.DynamicInvoke(obj, value));

        return action;
    }

    /// <summary>
    /// Maps each member kind to the type it carries, such as a field's type or a method's return
    /// type. Any other kind throws.
    /// </summary>
    private static Type GetUnderlyingType(this MemberInfo member)
    {
        return member.MemberType switch
        {
            MemberTypes.Event => ((EventInfo)member).EventHandlerType,
            MemberTypes.Field => ((FieldInfo)member).FieldType,
            MemberTypes.Method => ((MethodInfo)member).ReturnType,
            MemberTypes.Property => ((PropertyInfo)member).PropertyType,
            _ => throw new ArgumentException("Input MemberInfo must be if type EventInfo, FieldInfo, MethodInfo, or PropertyInfo"),
        };
    }

    /// <summary>
    /// Every size other than Small16 maps to "32x32".
    /// </summary>
    private static string GetImageSizeString(ImageSize size) => size == ImageSize.Small16 ? "16x16" : "32x32";

    #endregion
}
