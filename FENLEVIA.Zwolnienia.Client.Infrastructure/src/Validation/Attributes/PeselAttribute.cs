using FENLEVIA.WPF.Validation.API.Attributes;
using FENLEVIA.WPF.Validation.Model;

namespace FENLEVIA.Zwolnienia.Client.Infrastructure.Validation.Attributes
{
    /// <summary>
    /// A given PESEL must pass the check digit; an empty value passes (NotNull requires one).
    /// </summary>
    public class PeselAttribute : ValidationAttribute
    {
        private readonly PeselValidator _validator = new PeselValidator();

        public override ClientValidationError Validate(object value, object parent)
        {
            if (!(value is string pesel) || string.IsNullOrEmpty(pesel))
            {
                return null;
            }

            return _validator.Validate(pesel) ? null : new ClientValidationError(Translations.Get("InvalidPeselError"));
        }
    }
}
