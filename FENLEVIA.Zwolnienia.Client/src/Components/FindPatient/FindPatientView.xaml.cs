using System.Windows.Controls;

namespace FENLEVIA.Zwolnienia.Client.Components.FindPatient
{
    public partial class FindPatientView : UserControl
    {
        public FindPatientView()
        {
            // Creates the controls declared in XAML; none exist before this call.
            InitializeComponent();
        }
    }
}
