/*
 * WPF user control code-behind; the constructor only calls InitializeComponent to build its markup
 * content.
 */
using System.Windows.Controls;

namespace FENLEVIA.Wix.Bootstrapper.WPF.Components.Steps.Removal
{
    public partial class UninstallRemovalSettingsView : UserControl
    {
        public UninstallRemovalSettingsView()
        {
            InitializeComponent();
        }
    }
}
