/*
 * Contract suggesting a default installation folder path for a given product name.
 */
namespace FENLEVIA.Wix.Bootstrapper.WPF.Services
{
	public interface IInstallationFolderProvider
	{
		string SuggestInstallationFolderPath(string productName);
	}
}
