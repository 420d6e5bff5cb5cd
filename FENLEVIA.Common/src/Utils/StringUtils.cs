using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;

namespace FENLEVIA.Common.Utils
{
	public static class StringUtils
	{
		public static string FormatArgs(this string format, params object[] args) => string.Format(format, args);

		public static bool IsNullOrEmpty(this string value) => string.IsNullOrEmpty(value);

		public static bool IsNullOrWhiteSpace(this string value) => string.IsNullOrWhiteSpace(value);

		/// <summary>
		/// True for a non-empty string of decimal digits only.
		/// </summary>
		public static bool IsNumeric(this string value) => !string.IsNullOrEmpty(value) && value.All(char.IsDigit);

		public static int ToInt32(this string value) => Convert.ToInt32(value);

		public static string Join(this IEnumerable<string> values, string separator = "") => string.Join(separator, values);

		/// <summary>
		/// The first length characters, or the whole string when it is shorter.
		/// </summary>
		public static string Left(this string value, int length) => value.Substring(0, Math.Min(length, value.Length));

		/// <summary>
		/// The last length characters, or the whole string when it is shorter.
		/// </summary>
		public static string Right(this string value, int length) => value.Substring(value.Length - Math.Min(length, value.Length));

		public static string CutLeft(this string value, int count) => value.Substring(Math.Min(count, value.Length));

		public static string CutRight(this string value, int count) => value.Substring(0, value.Length - Math.Min(count, value.Length));

		/// <summary>
		/// Pads with spaces or cuts so the result is exactly length characters; null counts as empty.
		/// </summary>
		public static string PadAndCutRight(this string value, int length) => (value ?? string.Empty).PadRight(length).Left(length);

		public static string Reverse(this string value) => new string(Enumerable.Reverse(value).ToArray());

		public static string Remove(this string value, string remove) => value.Replace(remove, string.Empty);

		/// <summary>
		/// Removes every leading occurrence of trim.
		/// </summary>
		public static string TrimStart(this string value, string trim) => value.TrimStart(trim, false);

		public static string TrimStart(this string value, string trim, bool ignoreCase)
		{
			var comparison = ignoreCase ? StringComparison.OrdinalIgnoreCase : StringComparison.Ordinal;
			while (!string.IsNullOrEmpty(trim) && value.StartsWith(trim, comparison))
				value = value.Substring(trim.Length);
			return value;
		}

		/// <summary>
		/// Removes every trailing occurrence of trim.
		/// </summary>
		public static string TrimEnd(this string value, string trim)
		{
			while (!string.IsNullOrEmpty(trim) && value.EndsWith(trim, StringComparison.Ordinal))
				value = value.Substring(0, value.Length - trim.Length);
			return value;
		}

		/// <summary>
		/// Carriage returns are dropped and line feeds become spaces, so the text fits on one line.
		/// </summary>
		public static string RemoveWrapCharacters(this string value) => value.Replace("\r", string.Empty).Replace('\n', ' ');

		public static string RemoveMultipleSpaces(this string value) => Regex.Replace(value, " {2,}", " ");

		public static string[] SplitLines(this string value) => value.Split(new[] { "\r\n", "\r", "\n" }, StringSplitOptions.None);

		/// <summary>
		/// Consecutive pieces of length characters; the last may be shorter.
		/// </summary>
		public static IEnumerable<string> Split(this string value, int length)
		{
			for (var i = 0; i < value.Length; i += length)
				yield return value.Substring(i, Math.Min(length, value.Length - i));
		}

		public static string ToHexString(this byte[] bytes, char separator) => string.Join(separator.ToString(), bytes.Select(b => b.ToString("X2")));
	}
}
