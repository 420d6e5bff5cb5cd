/*
 * WPF user control code-behind whose constructor only loads its XAML through InitializeComponent.
 */
using System.Windows.Controls;

namespace FENLEVIA.Wix.Bootstrapper.WPF.Components.Steps.Summary
{
    public partial class UninstallSummaryView : UserControl
    {
        public UninstallSummaryView()
        {
            InitializeComponent();
        }
    }
}
