/*
 * A plain WPF user control whose constructor does nothing but load its XAML.
 */
using System.Windows.Controls;

namespace FENLEVIA.Zwolnienia.Client.Components.Settings.LicenseAgreementLink
{
    public partial class LicenseAgreementLinkView : UserControl
    {
        public LicenseAgreementLinkView()
        {
            InitializeComponent();
        }
    }
}
