/*
 * Code-behind of a WPF user control whose constructor only loads the content defined in XAML.
 */
using System.Windows.Controls;

namespace FENLEVIA.Wix.Bootstrapper.WPF.Components.Steps.Progress
{
    public partial class SilentUpgradeProgressView : UserControl
    {
        public SilentUpgradeProgressView()
        {
            InitializeComponent();
        }
    }
}
