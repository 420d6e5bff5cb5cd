/*
 * Exposes product name and versions taken from the installation engine's bundle data, treating the
 * first non-null package as the product.
 */
using System.Linq;

namespace FENLEVIA.Wix.Bootstrapper.WPF.Services
{
	public class ProductDataProvider : IProductDataProvider
	{
		private readonly IInstallationEngine _installationEngine;

		public ProductDataProvider(IInstallationEngine installationEngine)
		{
			_installationEngine = installationEngine;
		}

		/// <summary>
		/// Uses the bundle's name when there is no package or the package's name is null, and is
		/// null when both are missing.
		/// </summary>
		public string Name => ProductPackageInfo?.Name ?? _installationEngine?.BundleInfo?.Name;

		public string Version => ProductPackageInfo?.Version;

		public string CurrentlyInstalledVersion => _installationEngine?.ExistingBundleVersion;

		private Models.PackageInfo ProductPackageInfo => 
			_installationEngine?.BundleInfo?.Packages?.FirstOrDefault(x => x != null);
	}
}
