namespace FENLEVIA.Zwolnienia.Client.Components.Settings.LicenseAgreementLink
{
    public partial class LicenseAgreementLinkView
    {
        public LicenseAgreementLinkView()
        {
            InitializeComponent();
        }
    }
}
