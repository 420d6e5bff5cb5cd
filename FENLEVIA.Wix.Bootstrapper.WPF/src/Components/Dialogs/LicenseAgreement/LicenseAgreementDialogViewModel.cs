/*
 * Reads the licence's assembly name and document path once, at construction, from the bootstrapper
 * assets data, and exposes them for the view to load.
 */
using FENLEVIA.Wix.Bootstrapper.WPF.Services;
using FENLEVIA.Wix.Bootstrapper.WPF.Services.Dialogs;

namespace FENLEVIA.Wix.Bootstrapper.WPF.Components.Dialogs.LicenseAgreement
{
    /// <summary>
    /// Shows the licence text named by the assets data.
    /// </summary>
    public class LicenseAgreementDialogViewModel : BaseDialogViewModel
    {
        public LicenseAgreementDialogViewModel(IDialogService dialogService, IBootstrapperAssetsDataProvider bootstrapperAssetsDataProvider) : base(dialogService)
        {
            // The null-conditional chain leaves both values null when the provider or its data is
            // missing, instead of throwing.
            LicenseAssemblyName = bootstrapperAssetsDataProvider?.BootstrapperAssetsData?.LicenseAgreementAssemblyName;
            LicenseAgreementDocument = bootstrapperAssetsDataProvider?.BootstrapperAssetsData?.LicenseAgreementPath;
        }

        public string LicenseAssemblyName { get; private set; }

        public string LicenseAgreementDocument { get; private set; }
    }
}
