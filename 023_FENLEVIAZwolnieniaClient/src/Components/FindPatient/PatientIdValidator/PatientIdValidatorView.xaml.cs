namespace FENLEVIA.Zwolnienia.Client.Components.FindPatient.PatientIdValidator
{
    public partial class PatientIdValidatorView
    {
        public PatientIdValidatorView()
        {
            InitializeComponent();
        }
    }
}
