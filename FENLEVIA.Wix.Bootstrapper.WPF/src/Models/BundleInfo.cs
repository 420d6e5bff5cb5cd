/*
 * Describes a bundle by id, name, upgrade code and package list. All values are set once through
 * the constructor, and ToString renders the bundle together with each of its packages.
 */
using System.Linq;

namespace FENLEVIA.Wix.Bootstrapper.WPF.Models
{
    public class BundleInfo
    {
        public BundleInfo(string id, string name, string upgradeCode, PackageInfo[] packages)
        {
            Id = id;
            Name = name;
            UpgradeCode = upgradeCode;
            Packages = packages;
        }

        public string Id { get; private set; }
        public string Name { get; private set; }
        public string UpgradeCode { get; private set; }
        public PackageInfo[] Packages { get; private set; }

        public override string ToString()
        {
            // Packages are joined with a newline plus two spaces, so every package after the first
            // is indented. A null Packages array makes Select throw.
            return "Bundle Id " + Id + ", Name " + Name + ", UpgradeCode " + UpgradeCode + ", \n Packages: \n" + string.Join("\n  ", Packages.Select(x => x.ToString()));
        }
    }
}
