namespace FENLEVIA.Zwolnienia.Client.Components.Settings.SpecifyCertificate
{
    public partial class SpecifyCertificateView
    {
        public SpecifyCertificateView()
        {
            InitializeComponent();
        }
    }
}
