using System.Windows.Controls;

namespace FENLEVIA.Zwolnienia.Client.Components.ConnectedZlas
{
    public partial class ConnectedZlasView : UserControl
    {
        public ConnectedZlasView()
        {
            // Loads the XAML content; bindings and named controls depend on it.
            InitializeComponent();
        }
    }
}
