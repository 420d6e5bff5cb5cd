/*
 * Holds one bundle's state as reported by the WiX bootstrapper engine: its identity, version, the
 * related operation planned for it, its relation type, its tag, whether it is per-machine, and the
 * packages it contains.
 */
using Microsoft.Tools.WindowsInstallerXml.Bootstrapper;
using System;
using System.Collections.Generic;

namespace FENLEVIA.Wix.Bootstrapper.Models
{
    public class Bundle
    {
        public string ProductCode { get; set; }
        public Version Version { get; set; }
        public RelatedOperation OperationToBeApplied { get; set; }
        public RelationType RelationType { get; set; }

        public string BundleTag { get; set; }
        public bool PerMachine { get; set; }

        public List<Package> Packages { get; set; } = new List<Package>();

        /// <summary>
        /// Builds a one-line log description that leaves out Packages, so per-package detail has to
        /// be logged separately.
        /// </summary>
        public override string ToString()
        {
            return $"Bundle ProductCode {ProductCode}, Version {Version}, OperationToBeApplied {OperationToBeApplied}, RelationType {RelationType}, " +
                   $"BundleTag {BundleTag}, PerMachine {PerMachine}";
        }
    }
}
