/*
 * Code-behind for the message dialog view; its constructor only loads the XAML.
 */
using System.Windows.Controls;

namespace FENLEVIA.Wix.Bootstrapper.WPF.Components.Dialogs.Message
{
    public partial class MessageDialogView : UserControl
    {
        public MessageDialogView()
        {
            InitializeComponent();
        }
    }
}
