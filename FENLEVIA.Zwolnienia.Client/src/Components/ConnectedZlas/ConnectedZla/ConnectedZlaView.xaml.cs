using System.Windows.Controls;

namespace FENLEVIA.Zwolnienia.Client.Components.ConnectedZlas.ConnectedZla
{
    public partial class ConnectedZlaView : UserControl
    {
        public ConnectedZlaView()
        {
            // Creates the controls declared in XAML; none exist before this call.
            InitializeComponent();
        }
    }
}
