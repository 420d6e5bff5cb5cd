/*
 * Provides string helpers for shortening, replacing Polish letters, filtering characters for text
 * messages, fuzzy matching, capitalizing and testing for blank values. Several of them return null
 * or whitespace-only input unchanged, or return empty or null, instead of throwing.
 */
using FENLEVIA.Common.Comparision;
using System;
using System.Text.RegularExpressions;

namespace FENLEVIA.Common.Extensions
{
    public static class StringExtensions
    {
        private const string _placeholder = "..";
        public static string LimitTo(this string input, int length)
        {
            if(length <= 0)
            {
                throw new ArgumentOutOfRangeException("length");
            }
            // Whitespace-only input becomes empty even when it would fit.
            if (string.IsNullOrWhiteSpace(input))
            {
                return string.Empty;
            }
            if (input.Length <= length)
            {
                return input;
            }

            // Up to a length of 3 the text is simply cut; above that, the last two places become
            // "..". For example, "abcdefgh" limited to 5 gives "abc..".
            if (length <= 3)
            {
                return input.Substring(0, length);
            }
            return input.Substring(0, length - _placeholder.Length) + _placeholder;
        }

        private static Tuple<char, char>[] _mappings = new[]
{
            Tuple.Create('Ą', 'A'),
            Tuple.Create('Ć', 'C'),
            Tuple.Create('Ę', 'E'),
            Tuple.Create('Ń', 'N'),
            Tuple.Create('Ś', 'S'),
            Tuple.Create('Ż', 'Z'),
            Tuple.Create('Ź', 'Z'),
            Tuple.Create('Ó', 'O'),
            Tuple.Create('Ł', 'L'),
            Tuple.Create('ą', 'a'),
            Tuple.Create('ć', 'c'),
            Tuple.Create('ę', 'e'),
            Tuple.Create('ń', 'n'),
            Tuple.Create('ś', 's'),
            Tuple.Create('ż', 'z'),
            Tuple.Create('ź', 'z'),
            Tuple.Create('ó', 'o'),
            Tuple.Create('ł', 'l'),
           };
        /// <summary>
        /// Only the nine listed Polish letters are mapped, in both cases, with one Replace pass per
        /// pair; all other characters stay as they are.
        /// </summary>
        public static string EscapePolishCharacters(this string input)
        {
            if (string.IsNullOrWhiteSpace(input)) return input;
            foreach (var item in _mappings)
            {
                input = input.Replace(item.Item1, item.Item2);
            }
            return input;
        }

        /// <summary>
        /// The leading ^ negates the class, so the regex matches every character outside the listed
        /// set. The escaped brackets and the final - are literal members of the set.
        /// </summary>
        private static string _regexPattern = "[^@£$¥èéùìòÇØøÅå_ÆæßÉ!\"#%&'()*+,./0123456789:;<=>? ¡ABCDEFGHIJKLMNOPQRSTUVWXYZÄÖÑÜ§¿abcdefghijklmnopqrstuvwxyzäöñüà^{}\\[~\\]|€-]";
        public static string EscapeUnallowedTextMessageCharacters(this string input, char replacewith = '.')
        {
            if (string.IsNullOrWhiteSpace(input)) return input;
            var replace = replacewith.ToString();
            // A new Regex is built on each call, and each disallowed character becomes one
            // replacewith character, so "łąka" gives "..ka".
            var regexp = new Regex(_regexPattern);
            return regexp.Replace(input, replace);
        }

        /// <summary>
        /// True when the space-insensitive distance is at most allowedDistance. This comparer keeps
        /// insertion and deletion cost at their default of 1.
        /// </summary>
        public static bool IsSimlilar(this string source, string target, int allowedDistance = 2)
        {
            var comparer = new LevenshteinFuzzyStringComparer();
            var result = comparer.CompareDistance(source, target);
            return result <= allowedDistance;
        }

        public static string ToUppercase(this string source)
        {
            if (string.IsNullOrWhiteSpace(source))
            {
                return source;
            }
            // Trims first, then uppercases the first character and lowercases the rest, so "  aLA
            // " gives "Ala".
            source = source.Trim();
            return source[0].ToString().ToUpper() + source.Substring(1).ToLower();
        }

        public static bool IsWhitespace(this string s)
        {
            // True only for non-null strings that are empty or whitespace; IsEmpty also accepts
            // null.
            return string.IsNullOrWhiteSpace(s) && s != null;
        }

        public static bool IsEmpty(this string s)
        {
            return string.IsNullOrWhiteSpace(s);
        }

        public static string SanitizeEmptyStringAndWhitespace(this string input)
        {
            // Empty and whitespace-only strings become null, and other strings are returned
            // untrimmed.
            if (string.IsNullOrWhiteSpace(input))
            {
                return null;
            }
            return input;
        }
    }
}
