/*
 * WPF user control whose constructor only loads its XAML markup.
 */
using System.Windows.Controls;

namespace FENLEVIA.Zwolnienia.Client.Zla.Patient
{
    public partial class PatientView : UserControl
    {
        public PatientView()
        {
            InitializeComponent();
        }
    }
}
