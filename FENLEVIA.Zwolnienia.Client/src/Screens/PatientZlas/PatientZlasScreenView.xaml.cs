/*
 * A plain WPF user control whose constructor only loads its XAML markup.
 */
using System.Windows.Controls;

namespace FENLEVIA.Zwolnienia.Client.Screens.PatientZlas
{
    public partial class PatientZlasScreenView : UserControl
    {
        public PatientZlasScreenView()
        {
            InitializeComponent();
        }
    }
}
