/*
 * Code-behind for the wizard view; its constructor only loads the XAML.
 */
using System.Windows.Controls;

namespace FENLEVIA.WPF.Components.Components.Steps
{
    public partial class StepsWizardView : UserControl
    {
        public StepsWizardView()
        {
            InitializeComponent();
        }
    }
}
