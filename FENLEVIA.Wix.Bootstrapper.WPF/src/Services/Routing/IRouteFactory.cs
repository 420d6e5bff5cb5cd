/*
 * Contract mapping an ExecutionRouteMode value to a Route that IRouter.Initialize accepts.
 */
using FENLEVIA.Wix.Bootstrapper.WPF.Models;

namespace FENLEVIA.Wix.Bootstrapper.WPF.Services.Routing
{
	public interface IRouteFactory
	{
		Route Create(ExecutionRouteMode executionRouteMode);
	}
}
