using System.Windows.Controls;

namespace FENLEVIA.Zwolnienia.Client.Components.FindPatient.PatientSuggestion
{
    public partial class PatientSuggestionView : UserControl
    {
        public PatientSuggestionView()
        {
            // Must run first, as the XAML-declared controls exist only afterwards.
            InitializeComponent();
        }
    }
}
