namespace FENLEVIA.Zwolnienia.Client.Components.FindPatient
{
    public partial class FindPatientView
    {
        public FindPatientView()
        {
            InitializeComponent();
        }
    }
}
