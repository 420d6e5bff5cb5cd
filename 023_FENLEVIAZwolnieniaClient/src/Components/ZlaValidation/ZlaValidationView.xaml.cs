namespace FENLEVIA.Zwolnienia.Client.Components.ZlaValidation
{
    public partial class ZlaValidationView
    {
        public ZlaValidationView()
        {
            InitializeComponent();
        }
    }
}
