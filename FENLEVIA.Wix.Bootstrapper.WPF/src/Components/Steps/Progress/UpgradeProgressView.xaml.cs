/*
 * Code-behind of a WPF user control; its constructor just loads the XAML-defined content.
 */
using System.Windows.Controls;

namespace FENLEVIA.Wix.Bootstrapper.WPF.Components.Steps.Progress
{
    public partial class UpgradeProgressView : UserControl
    {
        public UpgradeProgressView()
        {
            InitializeComponent();
        }
    }
}
