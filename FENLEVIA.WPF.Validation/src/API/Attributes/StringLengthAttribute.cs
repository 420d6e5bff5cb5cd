using FENLEVIA.Common.WPF;
using FENLEVIA.WPF.Validation.Model;

namespace FENLEVIA.WPF.Validation.API.Attributes
{
    public class StringLengthAttribute : ValidationAttribute
    {
        private int _max;
        private int _min;

        /// <summary>
        /// Create a new StringLengthAttribute instance.
        /// </summary>
        /// <param name="minLenght">The minimum length of the string</param>
        /// <param name="maxLength">The maximum length of the string</param>
        public StringLengthAttribute(int minLenght = int.MinValue, 
            int maxLength = int.MaxValue)
        {
            _min = minLenght;
            _max = maxLength;
        }
        
        /// <inheritdoc/>
        public override ClientValidationError Validate(object value, object parent)
        {
            // Non-string values always pass.
            if (!(value is string val))
                return null;
            
            // Empty strings pass even when a minimum is set; pair with NotNull to require a value.
            if (string.IsNullOrEmpty(val))
                return null;

            // Both limits are inclusive: with min 2 and max 5, "ab" and "abcde" pass, "a" fails.
            return val.Length < _min || val.Length > _max
                ? Error()
                : null;
        }
        
        /// <summary> 
        /// Generate error response.
        /// </summary>
        private ClientValidationError Error()
        {
            return new ClientValidationError(
                ResourcesFinder.Get("InvalidLengthError"));
        }
    }
}
