/*
 * Contract exposing the product's name, its version and the currently installed version as
 * strings.
 */
namespace FENLEVIA.Wix.Bootstrapper.WPF.Services
{
	public interface IProductDataProvider
	{
		string Name { get; }
		string Version { get; }
		string CurrentlyInstalledVersion { get; }
	}
}
