/*
 * Welcome step for a product that is already installed. The constructor stores the product data
 * provider and then builds the welcome message from its name and version.
 */
using FENLEVIA.Wix.Bootstrapper.WPF.Services;
using FENLEVIA.Wix.Bootstrapper.WPF.Services.Routing;

namespace FENLEVIA.Wix.Bootstrapper.WPF.Components.Steps.Welcome
{
    public class AlreadyInstalledWelcomeViewModel : BaseWelcomeViewModel
    {
        private readonly IProductDataProvider _productDataProvider;

        public AlreadyInstalledWelcomeViewModel(IRouter router, IProductDataProvider productDataProvider) : base(router)
        {
            _productDataProvider = productDataProvider;

            Initialize();
        }

        private void Initialize()
        {
            // If the provider is null, the null-conditional reads interpolate as empty text, so
            // the message keeps its fixed words and shows blank name and version instead of
            // throwing.
            WelcomeMessage =
                $"Aplikacja {_productDataProvider?.Name} w wersji {_productDataProvider?.Version} jest już zainstalowana na tym komputerze.";
        }
    }
}
