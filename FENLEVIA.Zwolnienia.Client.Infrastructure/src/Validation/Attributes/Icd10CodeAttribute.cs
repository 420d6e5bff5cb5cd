using System.Text.RegularExpressions;
using FENLEVIA.WPF.Validation.API.Attributes;
using FENLEVIA.WPF.Validation.Model;

namespace FENLEVIA.Zwolnienia.Client.Infrastructure.Validation.Attributes
{
    /// <summary>
    /// A given ICD-10 code must be one capital letter and two digits, the form the local ZLA
    /// validation accepts; an empty value passes.
    /// </summary>
    public class Icd10CodeAttribute : ValidationAttribute
    {
        private static readonly Regex _icd10FormatRegex = new Regex(@"^[A-Z][0-9]{2}$");

        public override ClientValidationError Validate(object value, object parent)
        {
            if (!(value is string code) || string.IsNullOrEmpty(code))
            {
                return null;
            }

            return _icd10FormatRegex.IsMatch(code) ? null : new ClientValidationError(Translations.Get("InvalidIcd10CodeError"));
        }
    }
}
