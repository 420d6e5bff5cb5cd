namespace FENLEVIA.Zwolnienia.Client.Components.InsuredZlas
{
    public partial class PatientZlasView
    {
        public PatientZlasView()
        {
            InitializeComponent();
        }
    }
}
