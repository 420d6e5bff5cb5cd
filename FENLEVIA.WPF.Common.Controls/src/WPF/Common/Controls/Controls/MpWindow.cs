using System.Windows;

namespace FENLEVIA.WPF.Common.Controls.Controls
{
    /// <summary>
    /// Application window that can show a message box owned by itself from any thread.
    /// </summary>
    public class MpWindow : Window
    {
        /// <summary>
        /// Runs on the window's dispatcher and waits for the user's answer.
        /// </summary>
        public MessageBoxResult ShowMessage(string title, string message)
        {
            return Dispatcher.Invoke(() => MessageBox.Show(this, message, title));
        }
    }
}
