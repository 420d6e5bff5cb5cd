using System;
using System.Collections;
using System.Linq.Expressions;

namespace FENLEVIA.WPF.Validation.Interfaces
{
    /// <summary>
    /// Disposable, so the owner should dispose it when the form model goes away.
    /// </summary>
    public interface IClassValidator : IDisposable
    {
        /// <summary>
        /// Gets a value indicating whether this instance has any errors.
        /// </summary>
        bool HasErrors { get; }

        /// <summary>
        /// Gets the errors for the property with specified name.
        /// </summary>
        /// <param name="propertyName">Name of the property.</param>
        /// <returns>Existing errors.</returns>
        IEnumerable GetErrors(string propertyName);

        /// <summary>
        /// Validates all.
        /// </summary>
        /// <param name="notifyParent">if set to <c>true</c> [notify parent].</param>
        void ValidateAll(bool notifyParent);

        /// <summary>
        /// Forces validation of the property
        /// </summary>
        /// <typeparam name="TProperty"></typeparam>
        /// <param name="exp"></param>
        void ValidateProperty<TProperty>(Expression<Func<TProperty>> exp);

        /// <summary>
        /// Forces inner validation and extracts the validation state.
        /// </summary>
        /// <typeparam name="TProperty"></typeparam>
        /// <param name="exp"></param>
        void ExtractInnerError<TProperty>(Expression<Func<TProperty>> exp);
    }
}
