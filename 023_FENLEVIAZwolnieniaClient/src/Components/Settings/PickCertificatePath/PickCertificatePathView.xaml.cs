namespace FENLEVIA.Zwolnienia.Client.Components.Settings.PickCertificatePath
{
    public partial class PickCertificatePathView
    {
        public PickCertificatePathView()
        {
            InitializeComponent();
        }
    }
}
