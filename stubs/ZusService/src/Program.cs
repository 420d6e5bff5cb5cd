// Stand-in for the insurer's e-ZLA SOAP service (zus_channel_zla_Binder, generated client
// zuschannelgabinetowezla 2019_09_20): the console program that hosts it on 127.0.0.1.
using System;
using System.IO;

namespace ZusService
{
    public static class Program
    {
        /// <summary>
        /// ZusService.exe PORT [DATA_FILE]; the data file defaults to ZusData.xml beside the program.
        /// </summary>
        public static int Main(string[] args)
        {
            if (args.Length < 1 || !int.TryParse(args[0], out var port))
            {
                Console.Error.WriteLine("usage: mono ZusService.exe PORT [DATA_FILE]");
                return 2;
            }
            var dataFile = args.Length > 1 ? args[1] : Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "ZusData.xml");

            using (var host = new SoapHost(new ZusServiceState(ZusRegistry.Load(dataFile)), port))
            {
                host.Start();
                Console.WriteLine("ZUS e-ZLA stand-in listening on " + host.Url);
                Console.WriteLine("Press Ctrl+C to stop.");
                System.Threading.Thread.Sleep(System.Threading.Timeout.Infinite);
            }
            return 0;
        }
    }
}
