using System.Windows;

namespace FENLEVIA.Common.WPF.Tools
{
    public static class ClipboardHelper
    {
        /// <summary>
        /// A null or empty text clears the clipboard.
        /// </summary>
        public static void SetClipboardText(string text)
        {
            if (string.IsNullOrEmpty(text))
                Clipboard.Clear();
            else
                Clipboard.SetText(text);
        }
    }
}
