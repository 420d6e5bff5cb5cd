using System.Windows.Controls;

namespace FENLEVIA.Zwolnienia.Client.Components.IssuedZlas.AdvancedCriteria
{
    public partial class AdvancedCriteriaView : UserControl
    {
        public AdvancedCriteriaView()
        {
            // Loads the XAML content; bindings and named controls depend on it.
            InitializeComponent();
        }
    }
}
