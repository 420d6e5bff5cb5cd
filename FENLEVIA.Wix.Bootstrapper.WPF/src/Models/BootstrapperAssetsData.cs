/*
 * Plain settable holder for the logo path and the license agreement's assembly name and path.
 */
namespace FENLEVIA.Wix.Bootstrapper.WPF.Models
{
    public class BootstrapperAssetsData
    {
        public string LogoPath { get; set; }
        public string LicenseAgreementAssemblyName { get; set; }
        public string LicenseAgreementPath { get; set; }
                      
    }
}
