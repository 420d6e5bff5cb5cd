using System.Windows.Controls;

namespace FENLEVIA.Zwolnienia.Client.Components.FilterValueEditor.NumericValueEditor
{
    public partial class NumericValueEditorView : UserControl
    {
        public NumericValueEditorView()
        {
            // Must run first, as the XAML-declared controls exist only afterwards.
            InitializeComponent();
        }
    }
}
