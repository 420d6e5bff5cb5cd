/*
 * Reads the BootstrapperApplicationData.xml file next to this assembly and turns its bundle and
 * package properties into a BundleInfo. GetBundleInfo loads the root element through the
 * ApplicationData property and collects the package ids listed as managed bootstrapper
 * prerequisites. It then parses every package properties element, drops those prerequisites, and
 * hands the rest to ParseToBundleInfo. Each call re-reads and re-parses the file, because nothing
 * is cached.
 */
using FENLEVIA.Wix.Bootstrapper.WPF.Models;
using FENLEVIA.Wix.Bootstrapper.WPF.Services;
using System;
using System.IO;
using System.Linq;

using System.Xml.Linq;
using System.Collections.Generic;

namespace FENLEVIA.Wix.Bootstrapper.Services
{
    public static class BundleDescriptor
    {
        /// <summary>
        /// Every element name looked up in the manifest is prefixed with this namespace, so
        /// elements outside it do not match.
        /// </summary>
        private static readonly XNamespace ManifestNamespace = "http://schemas.microsoft.com/wix/2010/BootstrapperApplicationData";

        public static BundleInfo GetBundleInfo()
        {
            // Read once into a local because each access of the property opens and parses the file
            // again.
            var applicationData = ApplicationData;
            if (applicationData == null) return null;

            // Prerequisite entries are used only for their PackageId; entries without that
            // attribute are dropped, so a null id cannot exclude packages that also lack an id.
            List<PackageInfo> mbaPrereqs = applicationData
                .Descendants(ManifestNamespace + "WixMbaPrereqInformation")
                .Select(x => new PackageInfo(
                    id: x?.Attribute("PackageId")?.Value,
                    productCode: null,
                    upgradeCode: null,
                    name: null,
                    version: null,
                    packageSize: 0,
                    installedSize: 0))
                .Where(x => x.Id != null).ToList();

            // Excludes any package whose id equals a prerequisite id: for example, prerequisite
            // ids {A} with packages A and B leave only B. The query is deferred and runs at
            // ToArray below.
            var packages = applicationData
                .Descendants(ManifestNamespace + "WixPackageProperties")
                .Select(ParseToPackageInfo)
                .Where(pkg => mbaPrereqs.All(preReq => preReq.Id != pkg.Id));

            // If the bundle properties element is absent, ParseToBundleInfo returns null, and that
            // null is logged and returned.
            var bundle = ParseToBundleInfo(applicationData.Element(ManifestNamespace + "WixBundleProperties"), packages.ToArray());
            Logger.Log($"Bundle Info found: \n {bundle}");

            return bundle;
        }

        private static BundleInfo ParseToBundleInfo(XElement element, PackageInfo[] packages)
        {
            if (element == null) return null;

            return new BundleInfo(
                element.Attribute("Id")?.Value,
                element.Attribute("DisplayName")?.Value,
                element.Attribute("UpgradeCode")?.Value,
                packages);
        }

        private static XElement ApplicationData
        {
            get
            {
                // The manifest is expected in the directory of the assembly that defines
                // BundleDescriptor.
                string ownerPath = System.IO.Path.GetDirectoryName(typeof(BundleDescriptor).Assembly.Location);
                if (ownerPath == null) return null;

                string filePath = System.IO.Path.Combine(ownerPath, "BootstrapperApplicationData.xml");

                // A missing file makes StreamReader throw, and nothing here catches it, so the
                // exception reaches GetBundleInfo's caller.
                using (var reader = new StreamReader(filePath))
                {
                    var document = XDocument.Parse(reader.ReadToEnd());
                    // Returns null when the root is not BootstrapperApplicationData in the
                    // manifest namespace.
                    return document.Element(ManifestNamespace + "BootstrapperApplicationData");
                }
            }
        }

        private static PackageInfo ParseToPackageInfo(XElement element)
        {
            if (element == null) return null;

            // A size that is missing or not a valid int becomes 0: for example, PackageSize="abc"
            // gives packageSize 0.
            int packageSize= int.TryParse(element.Attribute("PackageSize")?.Value, out packageSize)? packageSize : 0;
            int installedSize = int.TryParse(element.Attribute("InstalledSize")?.Value, out installedSize) ? installedSize : 0;

            // The package id is taken from the Package attribute, not from an Id attribute.
            return new PackageInfo(
               id: element.Attribute("Package")?.Value,
               productCode: element.Attribute("ProductCode")?.Value,
               upgradeCode: element.Attribute("UpgradeCode")?.Value,
               name: element.Attribute("DisplayName")?.Value,
               version: element.Attribute("Version")?.Value,
               packageSize: packageSize,
               installedSize: installedSize);

        }

    }
}
