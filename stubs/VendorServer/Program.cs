// Stand-in for the vendor's side (identity server, vendor's server, news feed): console host.
// Usage: VendorServer.exe <port> [--data file.json] [--user login:password]... [--version x.x.x.x]... [--token-lifetime seconds]
// The data file holds {"Users":{"login":"password"},"Versions":["1.0.0.0"],"Feeds":{"news":[{...}]}}.
using System;
using System.IO;
using Newtonsoft.Json;

namespace VendorServer
{
    public static class Program
    {
        public static int Main(string[] args)
        {
            int port;
            if (args.Length < 1 || !int.TryParse(args[0], out port))
            {
                Console.Error.WriteLine("Usage: VendorServer.exe <port> [--data file.json] [--user login:password]... [--version x.x.x.x]... [--token-lifetime seconds]");
                return 1;
            }

            var state = new VendorState();
            for (int i = 1; i + 1 < args.Length; i += 2)
            {
                string value = args[i + 1];
                switch (args[i])
                {
                    case "--data":
                        JsonConvert.PopulateObject(File.ReadAllText(value), state);
                        break;
                    case "--user":
                        int colon = value.IndexOf(':');
                        state.Users[value.Substring(0, colon)] = value.Substring(colon + 1);
                        break;
                    case "--version":
                        state.Versions.Add(new Version(value).ToString());
                        break;
                    case "--token-lifetime":
                        state.TokenLifetimeSeconds = int.Parse(value);
                        break;
                    default:
                        Console.Error.WriteLine("Unknown option " + args[i]);
                        return 1;
                }
            }

            using (var server = new VendorHttpServer(state))
            {
                server.Start(port);
                Console.WriteLine("Vendor stand-in listening on " + server.BaseUrl + " (Enter or Ctrl+C stops it)");
                if (Console.In.ReadLine() == null)
                    System.Threading.Thread.Sleep(System.Threading.Timeout.Infinite);
            }
            return 0;
        }
    }
}
