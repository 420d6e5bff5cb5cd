/*
 * WPF user control code-behind; the constructor only calls InitializeComponent to build the
 * markup.
 */
using System.Windows.Controls;

namespace FENLEVIA.Wix.Bootstrapper.WPF.Components.Steps.Progress
{
    public partial class InstallProgressView : UserControl
    {
        public InstallProgressView()
        {
            InitializeComponent();
        }
    }
}
