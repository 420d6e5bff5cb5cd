using System.Windows.Controls;

namespace FENLEVIA.Zwolnienia.Client.Components.FilterValueEditor.DateTimeValueEditor
{
    public partial class DateTimeValueEditorView : UserControl
    {
        public DateTimeValueEditorView()
        {
            // Loads the XAML content; bindings and named controls depend on it.
            InitializeComponent();
        }
    }
}
