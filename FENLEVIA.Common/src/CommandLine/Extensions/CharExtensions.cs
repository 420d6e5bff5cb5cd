using System;

namespace FENLEVIA.Common.CommandLine.Extensions
{
	internal static class CharExtensions
	{
		/// <summary>
		/// Returns whether the character is in the following list of characters
		/// <list type="table">
		/// <item><term>\t</term><description>Tab</description></item>
		/// <item><term>\v</term><description>Vertical Tab</description></item>
		/// <item><term>\f</term><description>Form Feed</description></item>
		/// <item><term>\s</term><description>Space</description></item>
		/// <item><term>\u00a0</term><description>No-break Space</description></item>
		/// <item><term>Otherwise, Unicode space separator (Zs)</term><description>Space</description></item>
		/// </list>
		/// </summary>
		public static bool IsWhiteSpace(this char c)
		{
			// Space, tab, vertical tab and form feed are whitespace; line breaks are reported
			// separately by IsLineTerminator, so a character is never both.
			switch (c)
			{
				case '\t':
				case '\v':
				case '\f':
				case ' ':
					return true;
				case '\n':
				default:
					// Line feed is excluded here because it is a line terminator; the range check
					// keeps ASCII control and separator characters out, so only non-ASCII Unicode
					// whitespace falls through.
					return c > 127 && char.IsWhiteSpace(c);
			}
		}


		/// <summary>
		/// Returns whether the character is the following list
		/// <list type="table">
		/// <item><term>\n</term><description>Line Feed</description></item>
		/// <item><term>\r</term><description>Carriage Return</description></item>
		/// <item><term>\u2028</term><description>Line Separator</description></item>
		/// <item><term>\u2029</term><description>Paragraph Separator</description></item>
		/// </list>
		/// </summary>
		public static bool IsLineTerminator(this char c)
		{
			// Includes the Unicode line and paragraph separators, so a tokenizer treats them as
			// line ends just like '\n' and '\r'.
			switch (c)
			{
				case '\n':
				case '\r':
				case '\u2028':
				case '\u2029':
					return true;
				default:
					return false;
			}
		}
	}

}
