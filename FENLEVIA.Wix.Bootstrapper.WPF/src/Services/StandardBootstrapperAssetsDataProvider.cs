/*
 * Holds the assets data passed in at construction and exposes it unchanged through
 * IBootstrapperAssetsDataProvider.
 */
using FENLEVIA.Wix.Bootstrapper.WPF.Models;

namespace FENLEVIA.Wix.Bootstrapper.WPF.Services
{
	public class StandardBootstrapperAssetsDataProvider : IBootstrapperAssetsDataProvider
	{
		public StandardBootstrapperAssetsDataProvider(BootstrapperAssetsData bootstrapperAssetsData)
		{
			BootstrapperAssetsData = bootstrapperAssetsData;
		}

		public BootstrapperAssetsData BootstrapperAssetsData { get; private set; }
	}
}
