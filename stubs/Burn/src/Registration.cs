// Stands in for Burn's bundle registration (what Windows keeps of an installed bundle): a small
// text file holding the installed bundle's id, version and its persisted variables.
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace Burn
{
    public class Registration
    {
        public string BundleId { get; set; }
        public string Version { get; set; }
        public Dictionary<string, string> Variables { get; set; } = new Dictionary<string, string>();

        /// <summary>
        /// Null when nothing is registered at that path.
        /// </summary>
        public static Registration Load(string path)
        {
            if (path == null || !File.Exists(path)) return null;

            var values = File.ReadAllLines(path).Where(x => x.Contains("="))
                .ToDictionary(x => x.Substring(0, x.IndexOf('=')), x => x.Substring(x.IndexOf('=') + 1));
            return new Registration
            {
                BundleId = values["BundleId"],
                Version = values["Version"],
                Variables = values.Where(x => x.Key.StartsWith("var:")).ToDictionary(x => x.Key.Substring(4), x => x.Value)
            };
        }

        public void Save(string path)
        {
            var lines = new List<string> { "BundleId=" + BundleId, "Version=" + Version };
            lines.AddRange(Variables.Select(x => "var:" + x.Key + "=" + x.Value));
            File.WriteAllLines(path, lines);
        }
    }
}
