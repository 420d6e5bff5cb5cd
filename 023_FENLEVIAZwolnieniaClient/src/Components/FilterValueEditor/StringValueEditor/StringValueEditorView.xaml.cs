namespace FENLEVIA.Zwolnienia.Client.Components.FilterValueEditor.StringValueEditor
{
    public partial class StringValueEditorView
    {
        public StringValueEditorView()
        {
            InitializeComponent();
        }
    }
}
