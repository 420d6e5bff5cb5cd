using Microsoft.Win32;

namespace FENLEVIA.Zwolnienia.Client.Infrastructure.IO
{
    public class FileOpener : IFileOpener
    {
        /// <summary>
        /// Returns null when the user cancels the dialog.
        /// </summary>
        public string Open(string filter = null)
        {
            var dialog = new OpenFileDialog { Filter = filter ?? string.Empty };
            return dialog.ShowDialog() == true ? dialog.FileName : null;
        }
    }
}
