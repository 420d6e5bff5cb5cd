using System.Windows.Controls;

namespace FENLEVIA.Zwolnienia.Client.Components.FindPatient.PatientIdValidator
{
    public partial class PatientIdValidatorView : UserControl
    {
        public PatientIdValidatorView()
        {
            // Loads the XAML content; bindings and named controls depend on it.
            InitializeComponent();
        }
    }
}
