namespace FENLEVIA.Zwolnienia.Client.Components.ZlaCancelationReasonPicker
{
    public partial class ZlaCancelationReasonPickerView
    {
        public ZlaCancelationReasonPickerView()
        {
            InitializeComponent();
        }
    }
}
