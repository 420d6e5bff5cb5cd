using System.Windows.Controls;

namespace FENLEVIA.Zwolnienia.Client.Components.IssuedZlas.SourcePicker.Source
{
    public partial class ZlaSourceView : UserControl
    {
        public ZlaSourceView()
        {
            // Creates the controls declared in XAML; none exist before this call.
            InitializeComponent();
        }
    }
}
