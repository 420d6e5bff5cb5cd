/*
 * Plain data classes for a package in a bundle and the features it carries, each with its
 * engine-reported state, plus a related package described by product code, version and related
 * operation; only Package and Feature override ToString for logging.
 */
using System.Collections.Generic;
using Microsoft.Tools.WindowsInstallerXml.Bootstrapper;

namespace FENLEVIA.Wix.Bootstrapper.Models
{
    public class Package
    {
        public string Id { get; set; }
        public PackageState State { get; set; }
        /// <summary>
        /// Starts as an empty list, so callers can add features without a null check.
        /// </summary>
        public List<Feature> Features { get; set; } = new List<Feature>();

        public override string ToString()
        {
            return $"Package Id {Id} State {State}";
        }
    }

    public class Feature
    {
        public string Id { get; set; }
        public FeatureState State { get; set; }

        public override string ToString()
        {
            return $"Feature Id {Id} State {State}";
        }
    }


    public class RelatedPackege
    {
        public string Id { get; set; }
        public string ProductCode { get; set; }
        public bool PerMachine { get; set; }
        /// <summary>
        /// Kept as a string here, unlike Bundle.Version, which is a System.Version.
        /// </summary>
        public string Version { get; set; }
        public RelatedOperation Operation { get; set; }
    }
}
