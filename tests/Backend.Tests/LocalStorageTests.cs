/*
 * Exercises the backend's local storage through the query and command gateways of a fresh
 * BackendKernel: creating a user and reading back its certificate, per-user settings, and the
 * service and proxy addresses. Each test gets its own temporary directory, which the kernel
 * deletes on dispose. The last test checks that stored values survive a second kernel opened over
 * the same path.
 */
using System.IO;
using System.Security.Cryptography.X509Certificates;
using FENLEVIA.Valsatra.Model;
using FENLEVIA.Valsatra.Session;
using FENLEVIA.Zwolnienia.API.Commands;
using FENLEVIA.Zwolnienia.API.Model;
using FENLEVIA.Zwolnienia.API.Presentation;
using FENLEVIA.Zwolnienia.API.Queries;
using FENLEVIA.Zwolnienia.Backend.Storage;
using FENLEVIA.Zwolnienia.Backend.Storage.Model;
using Ninject;
using Signature.Tests;
using Xunit;

namespace Backend.Tests
{
    public class LocalStorageTests
    {
        [Fact]
        public void CreatedUserEndsTheEmptySystemAndGivesBackItsCertificate()
        {
            using (var backend = new BackendKernel())
            {
                // A new storage path holds no user, so the system reports itself empty until the
                // first CreateUserCommand.
                Assert.True(backend.Queries.Get<IsSystemEmptyQuery, bool>(new IsSystemEmptyQuery()));

                // The PFX is protected by cert-pass, the same value passed as the third argument,
                // so the backend can open it. The second argument, mp-pass, is the value later
                // searched for in the stored files.
                byte[] pfx = TestCertificate.CreatePfx("CN=Jan Lekarz", "cert-pass");
                backend.Commands.Send(new CreateUserCommand("jan", "mp-pass", "cert-pass", pfx, "CN=Jan Lekarz"));

                Assert.False(backend.Queries.Get<IsSystemEmptyQuery, bool>(new IsSystemEmptyQuery()));
                UserDto user = backend.Queries.Get<UserCertificateQuery, UserDto>(new UserCertificateQuery("jan"));
                Assert.Equal("jan", user.Username);
                // Comparing thumbprints with a certificate loaded from the same PFX shows that the
                // stored certificate is the one supplied. HasPrivateKey shows that its key came
                // back too.
                Assert.Equal(new X509Certificate2(pfx, "cert-pass").Thumbprint, user.Certificate.Thumbprint);
                Assert.True(user.Certificate.HasPrivateKey);
                // Asking for a user name that was never created gives null rather than an
                // exception.
                Assert.Null(backend.Queries.Get<UserCertificateQuery, UserDto>(new UserCertificateQuery("anna")));

                // The user's record holds secrets, so it is stored encrypted.
                Assert.All(Directory.GetFiles(backend.StoragePath, "*", SearchOption.AllDirectories),
                    f => Assert.DoesNotContain("mp-pass", File.ReadAllText(f)));
            }
        }

        [Fact]
        public void SettingsAreSavedPerUserAndAnUnsavedUserGetsOnlyItsName()
        {
            using (var backend = new BackendKernel())
            {
                var workplace = new ZusWorkplaceDto("Przychodnia", "5260250995", null, null, null, "Polna", "1", null, "00-001", "Warszawa");
                backend.Commands.Send(new SaveSettingsCommand("jan",
                    new UserSettingsDto { Workplace = workplace, IsPsychiatrist = true, Username = "Jan Lekarz" }));

                UserSettingsDto saved = backend.Queries.Get<UserSettingsQuery, UserSettingsDto>(new UserSettingsQuery("jan"));
                Assert.True(saved.IsPsychiatrist);
                // IsSameAs compares the workplace read back with the one that was saved.
                Assert.True(workplace.IsSameAs(saved.Workplace));
                Assert.Equal("Jan Lekarz", saved.Username);

                // A user with no saved settings still gets an object, holding defaults and the
                // asked name as Username.
                UserSettingsDto unsaved = backend.Queries.Get<UserSettingsQuery, UserSettingsDto>(new UserSettingsQuery("anna"));
                Assert.False(unsaved.IsPsychiatrist);
                Assert.Null(unsaved.Workplace);
                Assert.Equal("anna", unsaved.Username);
            }
        }

        [Fact]
        public void FirstStartStoresTheDefaultServiceAddressWithoutAProxy()
        {
            using (var backend = new BackendKernel())
            {
                // Nothing is stored before the first query, so the query yields the default https
                // address and no proxy. Reading ProxySettingsStorage directly shows that this
                // default was also written to disk.
                ZusProxySettingsDto settings = backend.Queries.Get<ZusProxySettingsQuery, ZusProxySettingsDto>(new ZusProxySettingsQuery());

                Assert.StartsWith("https://", settings.ServiceUrl);
                Assert.Null(settings.ProxyUrl);
                Assert.Equal(settings.ServiceUrl, new ProxySettingsStorage(backend.StoragePath).Get().ServiceUrl);
            }
        }

        [Fact]
        public void StoredServiceAddressIsUsedAndTheProxyUpdateIsKept()
        {
            // The file is written before any kernel exists, so the backend starts from a stored
            // local address instead of the default.
            string path = BackendKernel.NewStoragePath();
            new ProxySettingsStorage(path).Save(new ProxySettings { ServiceUrl = "http://127.0.0.1:8099/zla" });

            using (var backend = new BackendKernel(path))
            {
                // Updating the proxy must leave the stored service address unchanged.
                backend.Commands.Send(new UpdateProxySettingsCommand("http://127.0.0.1:3128"));

                ZusProxySettingsDto settings = backend.Queries.Get<ZusProxySettingsQuery, ZusProxySettingsDto>(new ZusProxySettingsQuery());
                Assert.Equal("http://127.0.0.1:8099/zla", settings.ServiceUrl);
                Assert.Equal("http://127.0.0.1:3128", settings.ProxyUrl);
                // The client made by the IZlaSession proxy provider takes its Url from the stored
                // address as well.
                Assert.Equal("http://127.0.0.1:8099/zla", backend.Kernel.Get<IZlaSession>().CreateProxyProvider().Create().Url);

                // A second kernel over the same path reads both values from storage, so the proxy
                // update was persisted and not only held in memory. Its Dispose deletes the shared
                // directory first, so the outer kernel's Dispose finds nothing left to remove.
                using (var restarted = new BackendKernel(path))
                {
                    settings = restarted.Queries.Get<ZusProxySettingsQuery, ZusProxySettingsDto>(new ZusProxySettingsQuery());
                    Assert.Equal("http://127.0.0.1:8099/zla", settings.ServiceUrl);
                    Assert.Equal("http://127.0.0.1:3128", settings.ProxyUrl);
                }
            }
        }
    }
}
