/*
 * Base for per-installer configuration. Subclasses must supply assets data, may add services, and
 * by default get StandardRouteFactory bound to IRouteFactory.
 */
using FENLEVIA.Wix.Bootstrapper.WPF.Models;

namespace FENLEVIA.Wix.Bootstrapper.WPF.Startup
{
	public abstract class BaseInstallerBootstrapperConfigurator : IInstallerBootstrapperConfigurator
	{
		public abstract BootstrapperAssetsData GetAssetsData();

		public virtual void BindAdditionalServices(IServiceRegisterer serviceRegisterer) { }

		public virtual void BindRouteFactory(IServiceRegisterer serviceRegisterer)
		{
			serviceRegisterer.Register<Services.Routing.IRouteFactory, Services.Routing.StandardRouteFactory>();
		}
	}
}
