/*
 * Holds no state or logic of its own and only forwards the injection parameters to its base.
 */
using FENLEVIA.WPF.Components.Base;

namespace FENLEVIA.Zwolnienia.Client.Components.Settings.LicenseAgreementLink
{
    public class LicenseAgreementLinkViewModel : ViewModelBase
    {
        public LicenseAgreementLinkViewModel(BaseInjectionParameters p) : base(p)
        {
        }
    }
}
