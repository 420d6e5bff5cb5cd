using System.Linq;
using FENLEVIA.Common.Validator;

namespace FENLEVIA.Zwolnienia.Client.Infrastructure.Validation
{
    /// <summary>
    /// Checks a Polish passport number: two letters of the series and seven digits, the first of
    /// them the check digit. Letters count from A = 10 to Z = 35, and the weighted sum of all nine
    /// characters is a multiple of ten.
    /// </summary>
    public class PolishPassportValidator : IIdentifierValidator
    {
        private static readonly int[] _weights = { 7, 3, 9, 1, 7, 3, 1, 7, 3 };

        public bool Validate(string identifierValue)
        {
            var value = identifierValue?.ToUpperInvariant();
            if (value == null || value.Length != 9
                || !value.Take(2).All(c => c >= 'A' && c <= 'Z') || !value.Skip(2).All(char.IsDigit))
            {
                return false;
            }

            var sum = _weights.Select((w, i) => w * (char.IsDigit(value[i]) ? value[i] - '0' : value[i] - 'A' + 10)).Sum();
            return sum % 10 == 0;
        }
    }
}
