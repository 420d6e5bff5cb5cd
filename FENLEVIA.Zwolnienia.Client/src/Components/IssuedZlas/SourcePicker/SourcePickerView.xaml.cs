using System.Windows.Controls;

namespace FENLEVIA.Zwolnienia.Client.Components.IssuedZlas.SourcePicker
{
    public partial class SourcePickerView : UserControl
    {
        public SourcePickerView()
        {
            // Loads the XAML content; bindings and named controls depend on it.
            InitializeComponent();
        }
    }
}
