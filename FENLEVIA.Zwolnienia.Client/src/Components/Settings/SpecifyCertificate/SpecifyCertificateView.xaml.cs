/*
 * A plain WPF user control whose constructor does nothing but load its XAML.
 */
using System.Windows.Controls;

namespace FENLEVIA.Zwolnienia.Client.Components.Settings.SpecifyCertificate
{
    public partial class SpecifyCertificateView : UserControl
    {
        public SpecifyCertificateView()
        {
            InitializeComponent();
        }
    }
}
