/*
 * Extends DocumentViewer with its own Document dependency property. The property's change callback
 * copies each new value into the viewer Document it inherits, and the print command is overridden
 * to do nothing.
 */
#region Using

using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;

#endregion

namespace FENLEVIA.WPF.Common.Controls.Controls
{
    public class MpDocumentViewer : DocumentViewer
    {
        /// <summary>
        /// Identifies the Document dependency property.
        /// </summary>
        public static readonly DependencyProperty DocumentProperty =
            DependencyProperty.Register("Document", typeof(IDocumentPaginatorSource), typeof(MpDocumentViewer),
                new PropertyMetadata(null, OnCustomDocumentChanged));

        public IDocumentPaginatorSource Document
        {
            get => (IDocumentPaginatorSource) GetValue(DocumentProperty);
            set => SetValue(DocumentProperty, value);
        }

        private static void OnCustomDocumentChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            if (!(d is DocumentViewer viewer)) return;
            // The viewer variable is typed DocumentViewer, so this assigns the inherited Document
            // rather than the property above, and the callback is not re-entered.
            viewer.Document = e.NewValue as IDocumentPaginatorSource;
        }

        protected override void OnPrintCommand()
        {
        }
    }
}
