using FENLEVIA.WPF.Validation.Model;

namespace FENLEVIA.WPF.Validation.Interfaces
{
    /// <summary>
    /// Interface exposing validation and owner
    /// </summary>
    public interface IValidated
    {
        /// <summary>
        /// Gets the name of the property.
        /// </summary>
        /// <value>The name of the property.</value>
        string PropertyName { get; }

        /// <summary>
        /// Represents simple validation implementation.Validates this instance.
        /// </summary>
        /// <param name="owner">Validation rules owner</param>
        /// <returns>Possible validation error</returns>
        ClientValidationError[] Validate(object owner);
    }
}
