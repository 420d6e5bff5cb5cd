/*
 * Builds a lowercase, de-duplicated token string for searching: "Foo-Bar Baz" becomes
 * ";foo;bar;foo-bar;baz;", keeping hyphenated words both whole and split. Null words are skipped,
 * and no words give ";;".
 */
using System.Linq;

namespace FENLEVIA.Common.Searching
{
	public static class IndexBuilder
	{
		private static readonly char[] _whiteChars = { ' ' };
		private static readonly char[] _splitChars = { '-', '(', ')' };
		public const string Separator = ";";

		public static string BuildIndex(params string[] words)
		{
			var lowedWords = words
				.Where(w => w != null)
				.SelectMany(w => w.Split(_whiteChars, System.StringSplitOptions.RemoveEmptyEntries))
				.SelectMany(w => w.Split(_splitChars, System.StringSplitOptions.RemoveEmptyEntries).Append(w))
				.Select(w => w.ToLower())
				.Distinct();
			return Separator + string.Join(Separator, lowedWords) + Separator;
		}
	}
}
