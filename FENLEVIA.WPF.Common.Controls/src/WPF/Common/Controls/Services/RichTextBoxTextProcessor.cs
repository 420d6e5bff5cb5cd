/*
 * Edits a RichTextBox: it inserts text at the caret, replaces the selection, and selects the next
 * word that begins with the marker "#@". The marker search runs forward from the caret and, if
 * nothing turns up, starts again from the document start.
 */
using System;
using System.Windows.Documents;
using System.Linq;
using System.Windows.Controls;

namespace FENLEVIA.WPF.Common.Controls.Services
{
    internal class RichTextBoxTextProcessor
    {
        private const string _selectionMarker = "#@";

        internal TextPointer InsertAtCursor(RichTextBox rtb, string text)
        {
            if (rtb == null)
            {
                return null;
            }
            // Empty text changes nothing and hands back the current caret.
            if (string.IsNullOrEmpty(text))
            {
                return rtb.CaretPosition;
            }
            var caret = rtb.CaretPosition.GetInsertionPosition(LogicalDirection.Forward);

            caret.InsertTextInRun(text);
            // Returns the position text.Length symbols past the insertion pointer; the caret
            // itself is not set here.
            return caret.GetPositionAtOffset(text.Length);
        }
        internal TextPointer ReplaceSelection(RichTextBox rtb, string text)
        {
            if (rtb == null)
            {
                return null;
            }
            // Empty text leaves the selection as it is rather than deleting it.
            if (string.IsNullOrEmpty(text))
            {
                return rtb.CaretPosition;
            }
            rtb.Selection.Text = text;
            return rtb.Selection.End;
        }
        internal void TryFocusNextMarker(RichTextBox rtb)
        {
            if (rtb == null)
            {
                return;
            }
            var rtbText = rtb.CaretPosition;
            // A marker behind the caret is found only on the second pass, which starts at the
            // document start.
            var markerPosition = FindWordFromPosition(rtbText, _selectionMarker)
                ?? FindWordFromPosition(rtb.Document.ContentStart, _selectionMarker);

            if (markerPosition != null)
            {
                rtb.Selection.Select(markerPosition.Start, markerPosition.End);
            }
        }

        private TextRange FindWordFromPosition(TextPointer position, string word)
        {
            while (position != null)
            {
                // Only text runs are inspected, each from this position to the run's end, so a
                // marker split across two runs is not found.
                if (position.GetPointerContext(LogicalDirection.Forward) == TextPointerContext.Text)
                {
                    string textRun = position.GetTextInRun(LogicalDirection.Forward);
                    int indexInRun = textRun.IndexOf(word);
                    if (indexInRun >= 0)
                    {
                        position = position.GetPositionAtOffset(indexInRun);
                        // The match extends to the next space, tab or newline, or to the run's end
                        // if none follows; in "Dear #@name, hi" it selects "#@name,".
                        int nextTextRunCharIndex = textRun.IndexOfAny(new char[] { ' ', '\t', '\n' }, indexInRun);
                        int selectionCount = nextTextRunCharIndex - indexInRun;
                        selectionCount = nextTextRunCharIndex >= 0 ? selectionCount : textRun.Length - indexInRun;
                        return new TextRange(position, position.GetPositionAtOffset(selectionCount));
                    }
                }
                position = position.GetNextContextPosition(LogicalDirection.Forward);
            }
            return null;
        }
    }
}
