namespace FENLEVIA.Zwolnienia.Client.Components.IssuedZlas.SourcePicker
{
    public partial class SourcePickerView
    {
        public SourcePickerView()
        {
            InitializeComponent();
        }
    }
}
