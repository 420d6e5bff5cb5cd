using System;
using System.Globalization;

namespace FENLEVIA.Common.CommandLine.Extensions
{
	internal static class StringExtensions
	{
		/// <summary>
		/// Builds a padding string of that many spaces; a negative count throws.
		/// </summary>
		public static string Spaces(this int value)
		{
			return new string(' ', value);
		}

		/// <summary>
		/// Returns true if this string can be converted to a numeric value.
		/// </summary>
		/// <param name="value">The string to test</param>
		/// <returns></returns>
		public static Boolean IsNumeric(this string value)
		{
			decimal result;
			// Parses with the current culture, so "1,5" may count as numeric in one locale and not
			// in another; null or empty returns false.
			return decimal.TryParse(value, out result);
		}

		/// <summary>
		/// Formats the value with the InvariantCulture cultureInfo
		/// </summary>
		/// <param name="value"></param>
		/// <param name="arguments"></param>
		/// <returns></returns>
		public static string FormatInvariant(this string value, params object[] arguments)
		{
			return string.Format(CultureInfo.InvariantCulture, value, arguments);
		}


		/// <summary>
		/// Formats the value with the LocalCulture cultureInfo
		/// </summary>
		/// <param name="value"></param>
		/// <param name="arguments"></param>
		/// <returns></returns>
		public static string FormatLocal(this string value, params object[] arguments)
		{
			// Output varies by the user's culture, so keep it for display text and use
			// FormatInvariant for anything parsed back.
			return string.Format(CultureInfo.CurrentCulture, value, arguments);
		}

	}
}
