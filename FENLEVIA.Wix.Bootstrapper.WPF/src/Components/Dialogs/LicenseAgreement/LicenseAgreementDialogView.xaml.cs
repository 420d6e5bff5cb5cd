/*
 * Code-behind for the licence agreement dialog view; its constructor only loads the XAML.
 */
using System.Windows.Controls;

namespace FENLEVIA.Wix.Bootstrapper.WPF.Components.Dialogs.LicenseAgreement
{
    public partial class LicenseAgreementDialogView : UserControl
    {
        public LicenseAgreementDialogView()
        {
            InitializeComponent();
        }
    }
}
