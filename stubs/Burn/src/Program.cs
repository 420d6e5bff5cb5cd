// Stands in for Burn's executable: hosts the bootstrapper application for one run and ends with
// the exit code the application quit with.
using System;
using System.Linq;

namespace Burn
{
    public static class Program
    {
        public static int Main(string[] args)
        {
            if (args.Length == 0)
            {
                Console.WriteLine("Burn.exe <bootstrapper application folder> [/install|/uninstall|/modify|/repair|/layout|/help] " +
                                  "[/embedded|/quiet|/passive] [/registration file] [/config file] [/fail percent] [/filesinuse file] [NAME=value ...]");
                return 1639;
            }

            var engine = new BurnEngine(BurnOptions.Parse(args), Console.WriteLine);
            int exitCode = engine.Run();

            foreach (var variable in engine.Variables.OrderBy(x => x.Key))
            {
                Console.WriteLine($"{variable.Key}={variable.Value}");
            }
            Console.WriteLine("Exit code: " + exitCode);
            return exitCode;
        }
    }
}
