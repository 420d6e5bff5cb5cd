/*
 * A plain WPF user control whose constructor does nothing but load its XAML.
 */
using System.Windows.Controls;

namespace FENLEVIA.Zwolnienia.Client.UserCreation.ProvideCertificate
{
    public partial class ProvideCertificateStepView : UserControl
    {
        public ProvideCertificateStepView()
        {
            InitializeComponent();
        }
    }
}
