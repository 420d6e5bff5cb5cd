namespace FENLEVIA.Zwolnienia.Client.Components.FindPatient.PatientSuggestion
{
    public partial class PatientSuggestionView
    {
        public PatientSuggestionView()
        {
            InitializeComponent();
        }
    }
}
