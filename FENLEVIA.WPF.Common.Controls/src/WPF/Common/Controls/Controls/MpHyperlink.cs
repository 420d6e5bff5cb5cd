/*
 * Hyperlink that opens its target through the shared browser helper when clicked. A click with no
 * absolute target is left unhandled for other listeners, and navigation errors are swallowed.
 */
using System.Windows;
using System.Windows.Documents;
using FENLEVIA.Common.Helpers;

namespace FENLEVIA.WPF.Common.Controls.Controls
{
    public class MpHyperlink : Hyperlink
    {
        static MpHyperlink() =>
            DefaultStyleKeyProperty.OverrideMetadata(typeof(MpHyperlink),
                new FrameworkPropertyMetadata(typeof(MpHyperlink)));

        public MpHyperlink() => Click += OnClick;

        private void OnClick(object sender, RoutedEventArgs e)
        {
            if (NavigateUri?.AbsoluteUri == null)
            {
                return;
            }

            StartProcess(NavigateUri.AbsoluteUri);
            // The click is marked handled even when navigation failed, because StartProcess
            // catches every exception.
            e.Handled = true;
        }

        private void StartProcess(string absoluteUri)
        {
            try
            {
                WebBrowserHelper.RequestNavigate(absoluteUri);
            }
            catch
            {
                // silence
            }
        }
    }
}
