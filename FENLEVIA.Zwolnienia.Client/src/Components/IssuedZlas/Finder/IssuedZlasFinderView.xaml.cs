using System.Windows.Controls;

namespace FENLEVIA.Zwolnienia.Client.Components.IssuedZlas.Finder
{
    public partial class IssuedZlasFinderView : UserControl
    {
        public IssuedZlasFinderView()
        {
            // Must run first, as the XAML-declared controls exist only afterwards.
            InitializeComponent();
        }
    }
}
