/*
 * Code-behind for the running-apps dialog view; its constructor only loads the XAML.
 */
using System.Windows.Controls;

namespace FENLEVIA.Wix.Bootstrapper.WPF.Components.Dialogs.RunningApps
{
    public partial class RunningAppsDialogView : UserControl
    {
        public RunningAppsDialogView()
        {
            InitializeComponent();
        }
    }
}
