/*
 * Welcome step for a fresh install. After storing the product data provider, the constructor
 * builds a greeting from the product name and version.
 */
using FENLEVIA.Wix.Bootstrapper.WPF.Services;
using FENLEVIA.Wix.Bootstrapper.WPF.Services.Routing;

namespace FENLEVIA.Wix.Bootstrapper.WPF.Components.Steps.Welcome
{
    public class InstallWelcomeViewModel : BaseWelcomeViewModel
    {
        private readonly IProductDataProvider _productDataProvider;

        public InstallWelcomeViewModel(IRouter router, IProductDataProvider productDataProvider) : base(router)
        {
            _productDataProvider = productDataProvider;

            Initialize();
        }

        private void Initialize()
        {
            // A null provider leaves both the name and version slots empty rather than throwing.
            WelcomeMessage =
                $"Witamy w kreatorze instalacji {_productDataProvider?.Name} w wersji {_productDataProvider?.Version}.";
        }
    }
}
