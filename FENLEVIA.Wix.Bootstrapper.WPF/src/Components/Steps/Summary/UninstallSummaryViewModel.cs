/*
 * Supplies the closing texts of the summary step shown after removal, passing the router, engine
 * and product data on to the base summary view model.
 */
using FENLEVIA.Wix.Bootstrapper.WPF.Services;
using FENLEVIA.Wix.Bootstrapper.WPF.Services.Routing;

namespace FENLEVIA.Wix.Bootstrapper.WPF.Components.Steps.Summary
{
    /// <summary>
    /// Summary after removal.
    /// </summary>
    public class UninstallSummaryViewModel : BaseSummaryViewModel
    {
        public UninstallSummaryViewModel(IRouter router, IInstallationEngine installationEngine,
            IProductDataProvider productDataProvider)
            : base(router, installationEngine, productDataProvider)
        {
        }

        protected override string SuccessCloseMessage
            => "Usuwanie " + ProductDisplay + " zakończone pomyślnie";

        /// <summary>
        /// The error's message is appended after a space; with no error object or a null message, a
        /// fixed unknown-error sentence is appended instead.
        /// </summary>
        protected override string GetFailedCloseMessage(InstallationErrorInfo args)
        {
            return "Aplikacja " + ProductDisplay + " nie została usunięta." +
                   (args?.Message != null ? " " + args.Message : " Wystąpił nieznany błąd.");
        }
    }
}
