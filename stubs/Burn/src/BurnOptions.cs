// Stands in for Burn's command line: what the stand-in engine is told to do on one run.
using System.Collections.Generic;
using System.IO;
using Microsoft.Tools.WindowsInstallerXml.Bootstrapper;

namespace Burn
{
    public class BurnOptions
    {
        /// <summary>
        /// The bootstrapper application's folder: its assemblies, BootstrapperCore.config and
        /// BootstrapperApplicationData.xml.
        /// </summary>
        public string ApplicationFolder { get; set; }
        public string ConfigFile { get; set; }
        public LaunchAction Action { get; set; } = LaunchAction.Install;
        public Display Display { get; set; } = Display.Full;
        public string RegistrationPath { get; set; }
        /// <summary>
        /// Progress percentage at which the package's execution fails with a Windows Installer
        /// error; null for none.
        /// </summary>
        public int? FailAtPercent { get; set; }
        /// <summary>
        /// A file reported in use halfway through the package's execution; null for none.
        /// </summary>
        public string FileInUse { get; set; }
        public Dictionary<string, string> Variables { get; } = new Dictionary<string, string>();

        public static BurnOptions Parse(string[] args)
        {
            var options = new BurnOptions { ApplicationFolder = Path.GetFullPath(args[0]) };
            options.ConfigFile = Path.Combine(options.ApplicationFolder, "BootstrapperCore.config");
            options.RegistrationPath = Path.Combine(options.ApplicationFolder, "registration.txt");

            for (int i = 1; i < args.Length; i++)
            {
                switch (args[i].ToLowerInvariant())
                {
                    case "/install": options.Action = LaunchAction.Install; break;
                    case "/uninstall": options.Action = LaunchAction.Uninstall; break;
                    case "/modify": options.Action = LaunchAction.Modify; break;
                    case "/repair": options.Action = LaunchAction.Repair; break;
                    case "/layout": options.Action = LaunchAction.Layout; break;
                    case "/help": case "/?": options.Action = LaunchAction.Help; break;
                    case "/embedded": options.Display = Display.Embedded; break;
                    case "/quiet": options.Display = Display.None; break;
                    case "/passive": options.Display = Display.Passive; break;
                    case "/config": options.ConfigFile = Path.GetFullPath(args[++i]); break;
                    case "/registration": options.RegistrationPath = Path.GetFullPath(args[++i]); break;
                    case "/fail": options.FailAtPercent = int.Parse(args[++i]); break;
                    case "/filesinuse": options.FileInUse = args[++i]; break;
                    default:
                        int separator = args[i].IndexOf('=');
                        if (separator <= 0) throw new System.ArgumentException("Unknown argument " + args[i]);
                        options.Variables[args[i].Substring(0, separator)] = args[i].Substring(separator + 1);
                        break;
                }
            }

            return options;
        }
    }
}
