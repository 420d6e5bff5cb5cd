/*
 * Code-behind for a WPF user control whose constructor only loads the control's XAML layout.
 */
using System.Windows;
using System.Windows.Controls;

namespace Valsatra.Wix.Bootstrapper.WPF.Components.Steps.License
{
    /// <summary>
    /// Interaction logic for ValsatraLicenseAgreementView.xaml
    /// </summary>
    public partial class ValsatraLicenseAgreementView : UserControl
    {
        public ValsatraLicenseAgreementView()
        {
            // Named elements from the XAML are unset until this call runs, so later constructor
            // code must follow it.
            InitializeComponent();
        }
    }
}
