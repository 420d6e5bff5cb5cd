namespace FENLEVIA.Zwolnienia.Client.Components.FilterValueEditor.NumericValueEditor
{
    public partial class NumericValueEditorView
    {
        public NumericValueEditorView()
        {
            InitializeComponent();
        }
    }
}
