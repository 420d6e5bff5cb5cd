/*
 * Describes one package of a bundle: its identifiers, name, version, and its package and installed
 * sizes as ints. Everything is set once through the constructor and exposed read-only, and
 * ToString flattens it all into one line.
 */
namespace FENLEVIA.Wix.Bootstrapper.WPF.Models
{
    public class PackageInfo
    {
        public PackageInfo(string id, string productCode, string upgradeCode, string name, string version, int packageSize, int installedSize)
        {
            Id = id;
            ProductCode = productCode;
            UpgradeCode = upgradeCode;
            Name = name;
            Version = version;
            PackageSize = packageSize;
            InstalledSize = installedSize;
        }

        public string Id { get; private set; }
        public string ProductCode { get; private set; }
        public string UpgradeCode { get; private set; }
        public string Name { get; private set; }
        public string Version { get; private set; }
        public int PackageSize { get; private set; }
        public int InstalledSize { get; private set; }

        public override string ToString()
        {
            // Null strings print as empty text in both the concatenated and the interpolated
            // parts. So a package with missing fields still formats, for example as "Package Id ,
            // ProductCode ...".
            return "Package Id " + Id + ", ProductCode " + ProductCode + ", UpgradeCode " + UpgradeCode + ", " +
                   $"Name {Name}, Version {Version}, PackageSize {PackageSize}, InstalledSize {InstalledSize}";
        }
    }
}
