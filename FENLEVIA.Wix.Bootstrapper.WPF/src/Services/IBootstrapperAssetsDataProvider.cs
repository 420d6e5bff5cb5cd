/*
 * Contract exposing the bootstrapper's assets data through one read-only property.
 */
using FENLEVIA.Wix.Bootstrapper.WPF.Models;

namespace FENLEVIA.Wix.Bootstrapper.WPF.Services
{
	public interface IBootstrapperAssetsDataProvider
	{
		BootstrapperAssetsData BootstrapperAssetsData { get; }
	}
}
