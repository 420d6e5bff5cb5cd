using System.Windows.Controls;

namespace FENLEVIA.Zwolnienia.Client.Components.Issuing
{
    public partial class IssuingZlaView : UserControl
    {
        public IssuingZlaView()
        {
            // Must run first, as the XAML-declared controls exist only afterwards.
            InitializeComponent();
        }
    }
}
