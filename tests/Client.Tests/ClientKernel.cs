/*
 * Hosts the shared services, and builds the per-test kernels, that the client tests run against.
 * StandIns is created once for the collection named by its Collection constant. It starts the
 * vendor HTTP server on the port of the ValsatraServerUrl setting, starts the ZUS SOAP host on the
 * next port, and keeps the host's address. ClientKernel writes that address into a new temporary
 * folder and joins the client infrastructure and back end modules over it in one Ninject kernel.
 * LoggedIn saves the test user and logs in, and Dispose removes the folder.
 */
using System;
using System.Configuration;
using System.IO;
using FENLEVIA.Zwolnienia.Backend;
using FENLEVIA.Zwolnienia.Backend.Storage;
using FENLEVIA.Zwolnienia.Backend.Storage.Model;
using FENLEVIA.Zwolnienia.Client.Infrastructure;
using FENLEVIA.Zwolnienia.Client.Infrastructure.Business.Persistors;
using FENLEVIA.Zwolnienia.Client.Infrastructure.Identity;
using Ninject;
using VendorServer;
using Signature.Tests;
using Xunit;
using ZusService;

namespace Client.Tests
{
    /// <summary>
    /// xUnit creates one StandIns for every test class marked with this collection name and
    /// disposes it after the last of them. Classes in one collection do not run in parallel.
    /// </summary>
    [CollectionDefinition(StandIns.Collection)]
    public class StandInsCollection : ICollectionFixture<StandIns>
    {
    }

    /// <summary>
    /// The insurer's and the vendor's stand-ins, hosted once for all the tests on the ports of App.config.
    /// </summary>
    public sealed class StandIns : IDisposable
    {
        public const string Collection = "stand-ins";
        public const string Login = "jan.kowalski@example.test";
        public const string Password = "Haslo-MP-1";
        public const string CertificateKey = "cert-pass";

        public VendorState Vendor { get; } = new VendorState();
        public string ZusUrl { get; }
        public byte[] Pfx { get; } = TestCertificate.CreatePfx("CN=Jan Kowalski", CertificateKey);

        private readonly VendorHttpServer _vendor;
        private readonly SoapHost _zus;

        public StandIns()
        {
            // The test login and password are put into the vendor's user map before its server
            // starts.
            Vendor.Users[Login] = Password;
            int port = new Uri(ConfigurationManager.AppSettings["ValsatraServerUrl"]).Port;
            _vendor = new VendorHttpServer(Vendor);
            _vendor.Start(port);
            var data = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "ZusData.xml");
            // The ZUS host takes the port after the vendor's, so 8080 in App.config gives 8081.
            // Both ports need to be free.
            _zus = new SoapHost(new ZusServiceState(ZusRegistry.Load(data)), port + 1);
            _zus.Start();
            ZusUrl = _zus.Url;
        }

        public void Dispose()
        {
            _zus.Dispose();
            _vendor.Dispose();
        }
    }

    /// <summary>
    /// A kernel joined as AppBootstrapper joins it (the client's infrastructure and the back end over a
    /// temporary storage path whose stored service address is the ZUS stand-in).
    /// </summary>
    public sealed class ClientKernel : IDisposable
    {
        /// <summary>
        /// A new GUID makes each instance's folder unique under the temp path. The value ends with
        /// a directory separator.
        /// </summary>
        public string StoragePath { get; } = Path.Combine(Path.GetTempPath(), "client-tests-" + Guid.NewGuid().ToString("N")) + Path.DirectorySeparatorChar;
        public IKernel Kernel { get; }

        public ClientKernel(StandIns standIns)
        {
            // The service address is saved before the kernel is built, so the back end module
            // finds it in the new folder.
            new ProxySettingsStorage(StoragePath).Save(new ProxySettings { ServiceUrl = standIns.ZusUrl });
            // AllowNullInjection lets Ninject inject null where no value can be resolved, instead
            // of throwing.
            Kernel = new StandardKernel(new NinjectSettings { AllowNullInjection = true },
                new ClientInfrastructureModule(), new BackendModule(StoragePath));
        }

        public T Get<T>() => Kernel.Get<T>();

        /// <summary>
        /// Creates the test user with the stand-ins' certificate and logs in.
        /// </summary>
        public ClientKernel LoggedIn(StandIns standIns)
        {
            Get<IUserPersistor>().Save(StandIns.Login, StandIns.Password, StandIns.CertificateKey, standIns.Pfx, "CN=Jan Kowalski");
            // A refused login throws here, so a test fails at setup rather than at a later call
            // that needs a session user.
            if (!Get<ILoginService>().Login(StandIns.Login, StandIns.Password))
            {
                throw new InvalidOperationException("login refused");
            }
            return this;
        }

        public void Dispose()
        {
            Kernel.Dispose();
            // Directory.Delete throws on a missing folder, hence the check. The delete is
            // recursive and removes everything stored.
            if (Directory.Exists(StoragePath))
            {
                Directory.Delete(StoragePath, true);
            }
        }
    }
}
