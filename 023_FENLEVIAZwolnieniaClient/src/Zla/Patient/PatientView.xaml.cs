namespace FENLEVIA.Zwolnienia.Client.Zla.Patient
{
    public partial class PatientView
    {
        public PatientView()
        {
            InitializeComponent();
        }
    }
}
