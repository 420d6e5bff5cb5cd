/*
 * Strips spaces, hyphens, slashes and tabs. "+48 600 123 456" becomes "+48600123456", nine bare
 * digits such as "600-123-456" get "+48" prepended, and anything else gives null.
 */
using System.Text.RegularExpressions;

namespace FENLEVIA.Common.Formatter
{
	public class PhoneNumberFormatter
	{
		public string? Format(string? input)
		{
			if (string.IsNullOrWhiteSpace(input))
			{
				return null;
			}

			var rawNumber = input.Replace(" ", string.Empty).Replace("-", string.Empty).Replace("/", string.Empty).Replace("\t", string.Empty);

			if (Regex.IsMatch(rawNumber, @"^\+\d{11}$"))
			{
				return rawNumber;
			}

			if (Regex.IsMatch(rawNumber, @"^\d{9}$"))
			{
				return "+48" + rawNumber;
			}

			return null;
		}
	}
}
