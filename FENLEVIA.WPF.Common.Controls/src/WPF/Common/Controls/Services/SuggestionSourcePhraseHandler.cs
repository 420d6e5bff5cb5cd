/*
 * Finds the sentence around a caret position. It scans back from the caret to the previous '.',
 * '!', '?' or line break and forward to the next one, then stores the start index, end index,
 * length and trimmed text. A semaphore admits one SetSuggestionParameters call at a time, so
 * concurrent calls do not interleave their writes. The steps run in order because each uses the
 * results before it.
 */
using System;
using System.Linq;
using System.Threading;

namespace FENLEVIA.WPF.Common.Controls.Services
{
    public class SuggestionSourcePhraseHandler
    {
        private static readonly char[] _terminationChars = new char[] { '.', '\n', '!', '?', '\r' };

        private readonly SemaphoreSlim _suggestionLock = new SemaphoreSlim(1);

        public int? SuggestionStartIndex { get; private set; }
        public int? SuggestionEndIndex { get; private set;  }
        public int? SuggestionLength { get; private set; }
        public string SuggestionSource { get; private set; }
        public bool IsPrepared
        {
            get
            {
                // A phrase that trims to empty, as in "Hi." with the caret at 3, leaves the
                // handler unprepared.
                return !string.IsNullOrEmpty(SuggestionSource) &&
                    SuggestionStartIndex != null &&
                    SuggestionLength != null;
            }
        }

        public string SetSuggestionParameters(int caretIndex, string text)
        {
            try
            {
                _suggestionLock.Wait();
                SuggestionStartIndex = GetSuggestionStartIndex(caretIndex, text);
                SuggestionEndIndex = GetSuggestionEndIndex(text);
                SuggestionLength = GetSuggestionLength();
                // Returns the same trimmed phrase it stores, e.g. "Hi there. More" with caret 2
                // gives "Hi there".
                return SuggestionSource = GetSuggestionSource(text);
            }
            finally
            {
                _suggestionLock.Release();
            }
        }

        private int? GetSuggestionStartIndex(int caretIndex, string text)
        {
            if (string.IsNullOrEmpty(text))
            {
                return null;
            }
            // A caret past the end gives null; a negative caret skips the scan and gives 0.
            if (caretIndex > text.Length)
            {
                return null;
            }
            // Starts at the character before the caret, so a caret at text.Length is still accepted. Scanning
            // back to a terminator gives the index after it; none gives 0. For example, "Hi. yo"
            // with caret 5 gives 3.
            for (int i = caretIndex - 1; i >= 0; i--)
            {
                var @char = text[i];
                if (IsTerminationChar(@char))
                {
                    return i + 1;
                }
            }
            return 0;
        }
        private int? GetSuggestionLength()
        {
            if (SuggestionStartIndex == null || SuggestionEndIndex == null)
            {
                return null;
            }
            return Math.Max(0, (SuggestionEndIndex ?? 0) - (SuggestionStartIndex ?? 0));
        }
        private int? GetSuggestionEndIndex(string text)
        {
            if (SuggestionStartIndex == null)
            {
                return null;
            }
            // Scans from the start index to the first terminator, or to the end of the text, e.g.
            // "Hi. yo" scanned from 3 ends at 6.
            for (int i = SuggestionStartIndex.Value; i < text.Length; i++)
            {
                var @char = text[i];
                if (IsTerminationChar(@char))
                {
                    return i;
                }
            }
            return text.Length;
        }
        private bool IsTerminationChar(char @char)
        {
            return _terminationChars.Contains(@char);
        }

        private string GetSuggestionSource(string text)
        {
            if (SuggestionStartIndex == null || SuggestionLength == null)
            {
                return null;
            }
            // Trimming drops the space after the previous terminator, so " yo" becomes "yo".
            return text.Substring(SuggestionStartIndex.Value, SuggestionLength.Value).Trim();
        }
    }
}
