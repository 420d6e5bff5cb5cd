using System.Windows.Controls;

namespace FENLEVIA.Zwolnienia.Client.Components.FilterValueEditor.StringValueEditor
{
    public partial class StringValueEditorView : UserControl
    {
        public StringValueEditorView()
        {
            // Builds the control tree from XAML; without it the view is empty.
            InitializeComponent();
        }
    }
}
