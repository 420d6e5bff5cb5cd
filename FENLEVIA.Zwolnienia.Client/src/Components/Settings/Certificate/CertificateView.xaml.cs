/*
 * A plain WPF user control whose constructor only loads its XAML markup.
 */
using System.Windows.Controls;

namespace FENLEVIA.Zwolnienia.Client.Components.Settings.Certificate
{
    public partial class CertificateView : UserControl
    {
        public CertificateView()
        {
            InitializeComponent();
        }
    }
}
