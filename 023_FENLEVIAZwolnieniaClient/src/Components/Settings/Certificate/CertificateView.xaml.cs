namespace FENLEVIA.Zwolnienia.Client.Components.Settings.Certificate
{
    public partial class CertificateView
    {
        public CertificateView()
        {
            InitializeComponent();
        }
    }
}
