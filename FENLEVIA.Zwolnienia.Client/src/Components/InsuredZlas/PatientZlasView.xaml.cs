using System.Windows.Controls;

namespace FENLEVIA.Zwolnienia.Client.Components.InsuredZlas
{
    public partial class PatientZlasView : UserControl
    {
        public PatientZlasView()
        {
            // Creates the controls declared in XAML; none exist before this call.
            InitializeComponent();
        }
    }
}
