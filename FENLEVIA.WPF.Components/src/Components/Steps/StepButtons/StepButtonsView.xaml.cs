/*
 * Code-behind for the step buttons view; its constructor only loads the XAML.
 */
using System.Windows.Controls;

namespace FENLEVIA.WPF.Components.Components.Steps.StepButtons
{
    public partial class StepButtonsView : UserControl
    {
        public StepButtonsView()
        {
            InitializeComponent();
        }
    }
}
