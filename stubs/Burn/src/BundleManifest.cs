// Stands in for Burn's knowledge of its bundle (the burn manifest): read here from the
// BootstrapperApplicationData.xml that the bootstrapper application folder holds.
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Linq;

namespace Burn
{
    public class BundlePackage
    {
        public string Id { get; set; }
        public string ProductCode { get; set; }
        public string Version { get; set; }
        public bool Permanent { get; set; }
        public bool IsMsi { get; set; }
    }

    public class BundleManifest
    {
        private static readonly XNamespace Ns = "http://schemas.microsoft.com/wix/2010/BootstrapperApplicationData";

        public string BundleId { get; private set; }
        public string Version { get; private set; }
        public bool PerMachine { get; private set; }
        public List<BundlePackage> Packages { get; private set; }

        /// <summary>
        /// The bundle's version is the version of its main (MSI) package.
        /// </summary>
        public static BundleManifest Load(string folder)
        {
            var data = XDocument.Load(Path.Combine(folder, "BootstrapperApplicationData.xml")).Root;
            var bundle = data.Element(Ns + "WixBundleProperties");
            var packages = data.Elements(Ns + "WixPackageProperties").Select(x => new BundlePackage
            {
                Id = (string)x.Attribute("Package"),
                ProductCode = (string)x.Attribute("ProductCode"),
                Version = (string)x.Attribute("Version"),
                Permanent = (string)x.Attribute("Permanent") == "yes",
                IsMsi = (string)x.Attribute("PackageType") == "Msi"
            }).ToList();

            // An MSI package must exist, or First throws; Burn takes the bundle version from its
            // own manifest.
            return new BundleManifest
            {
                BundleId = (string)bundle.Attribute("Id"),
                PerMachine = (string)bundle.Attribute("PerMachine") == "yes",
                Packages = packages,
                Version = packages.First(x => x.IsMsi).Version
            };
        }
    }
}
