namespace FENLEVIA.Zwolnienia.Client.UserCreation.ProvideCertificate
{
    public partial class ProvideCertificateStepView
    {
        public ProvideCertificateStepView()
        {
            InitializeComponent();
        }
    }
}
