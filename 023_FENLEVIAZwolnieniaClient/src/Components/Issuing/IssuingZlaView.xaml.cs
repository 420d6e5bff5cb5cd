namespace FENLEVIA.Zwolnienia.Client.Components.Issuing
{
    public partial class IssuingZlaView
    {
        public IssuingZlaView()
        {
            InitializeComponent();
        }
    }
}
