using System.Windows.Controls;

namespace FENLEVIA.Zwolnienia.Client.Components.IssuedZlas
{
    public partial class IssuedZlasView : UserControl
    {
        public IssuedZlasView()
        {
            // Builds the control tree from XAML; without it the view is empty.
            InitializeComponent();
        }
    }
}
