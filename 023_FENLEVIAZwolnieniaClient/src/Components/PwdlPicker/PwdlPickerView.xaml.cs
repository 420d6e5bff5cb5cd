namespace FENLEVIA.Zwolnienia.Client.Components.PwdlPicker
{
    public partial class PwdlPickerView
    {
        public PwdlPickerView()
        {
            InitializeComponent();
        }
    }
}
