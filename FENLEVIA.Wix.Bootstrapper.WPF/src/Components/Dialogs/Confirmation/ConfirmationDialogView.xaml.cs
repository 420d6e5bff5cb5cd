/*
 * Code-behind for the confirmation dialog view; its constructor only loads the XAML.
 */
using System.Windows.Controls;

namespace FENLEVIA.Wix.Bootstrapper.WPF.Components.Dialogs.Confirmation
{
    public partial class ConfirmationDialogView : UserControl
    {
        public ConfirmationDialogView()
        {
            InitializeComponent();
        }
    }
}
