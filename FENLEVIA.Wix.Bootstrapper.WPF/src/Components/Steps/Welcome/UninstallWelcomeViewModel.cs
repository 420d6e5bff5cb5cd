/*
 * Welcome step for uninstalling. The constructor stores the product data provider and builds a
 * greeting from its name and version.
 */
using FENLEVIA.Wix.Bootstrapper.WPF.Services;
using FENLEVIA.Wix.Bootstrapper.WPF.Services.Routing;

namespace FENLEVIA.Wix.Bootstrapper.WPF.Components.Steps.Welcome
{
    public class UninstallWelcomeViewModel : BaseWelcomeViewModel
    {
        private readonly IProductDataProvider _productDataProvider;

        public UninstallWelcomeViewModel(IRouter router, IProductDataProvider productDataProvider) : base(router)
        {
            _productDataProvider = productDataProvider;

            Initialize();
        }

        private void Initialize()
        {
            // This is the same greeting text as the install welcome step. A null provider leaves
            // both slots empty.
            WelcomeMessage =
                $"Witamy w kreatorze instalacji {_productDataProvider?.Name} w wersji {_productDataProvider?.Version}.";
        }
    }
}
