/*
 * Shows a context menu of spelling suggestions for a TextBox. The spelling error it uses is the
 * first one at or after the mouse pointer. The menu is put on the host element, and Handle returns
 * true only when a menu with at least one suggestion was opened.
 */
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace FENLEVIA.WPF.Common.Controls.Services
{
    public class AutoCorrectHandler
    {
        private readonly FrameworkElement _host;

        public AutoCorrectHandler(FrameworkElement host)
        {
            _host = host;
        }

        public bool Handle(TextBox inputArea)
        {
            if (inputArea is null)
                return false;

            var position = Mouse.GetPosition(inputArea);
            // snapToText maps a point beyond the text to the nearest character rather than
            // returning -1.
            var index = inputArea.GetCharacterIndexFromPoint(position, snapToText: true);
            // Searching forward means the error used is the first one at or after the pointer,
            // which is not necessarily the word under it.
            var errorCharacterIndex = inputArea.GetNextSpellingErrorCharacterIndex(index, System.Windows.Documents.LogicalDirection.Forward);

            if (errorCharacterIndex == -1)
                return false;

            var error = inputArea.GetSpellingError(errorCharacterIndex);

            // A null or empty suggestion list shows no menu.
            if (!(error.Suggestions?.Any() ?? false))
                return false;

            ContextMenu menu = new ContextMenu();

            foreach (var item in error.Suggestions)
                menu.Items.Add(CreateMenuItem(item, error));

            // The new menu replaces the host's ContextMenu and stays assigned after it closes.
            _host.ContextMenu = menu;
            _host.ContextMenu.IsOpen = true;

            return true;
        }

        private MenuItem CreateMenuItem(string item, SpellingError error)
        {
            MenuItem mi = new MenuItem()
            {
                Header = item
            };

            // The click handler captures this suggestion and this SpellingError, so clicking the
            // item replaces the misspelled text with this suggestion.
            mi.Click += (s, e) => error.Correct(item);

            return mi;
        }
    }
}
