namespace FENLEVIA.Zwolnienia.Client.Screens.PatientZlas
{
    public partial class PatientZlasScreenView
    {
        public PatientZlasScreenView()
        {
            InitializeComponent();
        }
    }
}
