using FENLEVIA.Wix.Bootstrapper.WPF.Models;

namespace FENLEVIA.Wix.Bootstrapper.WPF.Startup
{
	/// <summary>
	/// What a product supplies to the shared installer: its assets, its own services and its route
	/// factory.
	/// </summary>
	public interface IInstallerBootstrapperConfigurator
	{
		BootstrapperAssetsData GetAssetsData();
		void BindAdditionalServices(IServiceRegisterer serviceRegisterer);
		void BindRouteFactory(IServiceRegisterer serviceRegisterer);
	}
}
