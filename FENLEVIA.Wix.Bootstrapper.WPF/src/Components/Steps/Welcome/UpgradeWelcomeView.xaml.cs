/*
 * Code-behind of a WPF user control; its constructor just loads the XAML-defined content.
 */
using System.Windows.Controls;

namespace FENLEVIA.Wix.Bootstrapper.WPF.Components.Steps.Welcome
{
    public partial class UpgradeWelcomeView : UserControl
    {
        public UpgradeWelcomeView()
        {
            InitializeComponent();
        }
    }
}
