using System.Windows.Controls;

namespace FENLEVIA.Zwolnienia.Client.Components.InsuredZlas.InsuredDisplay
{
    public partial class InsuredDisplayView : UserControl
    {
        public InsuredDisplayView()
        {
            // Builds the control tree from XAML; without it the view is empty.
            InitializeComponent();
        }
    }
}
