namespace FENLEVIA.Zwolnienia.Client.Components.DocumentKindPicker
{
    public partial class DocumentKindPickerView
    {
        public DocumentKindPickerView()
        {
            InitializeComponent();
        }
    }
}
