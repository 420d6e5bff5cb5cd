namespace FENLEVIA.Zwolnienia.Client.Components.FilterValueEditor.DateTimeValueEditor
{
    public partial class DateTimeValueEditorView
    {
        public DateTimeValueEditorView()
        {
            InitializeComponent();
        }
    }
}
