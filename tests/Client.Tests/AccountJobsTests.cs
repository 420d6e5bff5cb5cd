/*
 * Exercises the client's account flows through providers and persistors resolved from a new
 * ClientKernel in each test. The flows are: creating the first user from a certificate file,
 * logging in, remembering the login page and proxy, replacing the certificate, choosing a
 * workplace and reading the physician's details. All tests share the one StandIns fixture of the
 * collection, which hosts the vendor and ZUS services and supplies the login, password and PFX.
 * Each kernel has its own temporary storage, so users and settings do not carry over between
 * tests.
 */
using System.IO;
using System.Linq;
using FENLEVIA.Valsatra.Model.Enums;
using FENLEVIA.Zwolnienia.Client.Infrastructure.Business;
using FENLEVIA.Zwolnienia.Client.Infrastructure.Business.Persistors;
using FENLEVIA.Zwolnienia.Client.Infrastructure.Business.Providers;
using FENLEVIA.Zwolnienia.Client.Infrastructure.Identity;
using FENLEVIA.Zwolnienia.Client.Infrastructure.Session;
using Signature.Tests;
using Xunit;

namespace Client.Tests
{
    /// <summary>
    /// The account jobs (first start, login, certificate, workplace, settings) from the client
    /// infrastructure's providers and persistors the view models call.
    /// </summary>
    [Collection(StandIns.Collection)]
    public class AccountJobsTests
    {
        private readonly StandIns _standIns;

        public AccountJobsTests(StandIns standIns)
        {
            _standIns = standIns;
        }

        [Fact]
        public void EmptySystem_CreatesTheUserFromTheCertificateFileAndLogsIn()
        {
            using (var client = new ClientKernel(_standIns))
            {
                // A new kernel's storage holds no user, so the system reports empty until the
                // persistor saves one.
                Assert.True(client.Get<IIsSystemEmptyProvider>().Get());
                var pfxPath = Path.Combine(client.StoragePath, "cert.pfx");
                // The PFX is written to a file inside the kernel's storage, because the
                // certificate reader takes a path.
                File.WriteAllBytes(pfxPath, _standIns.Pfx);

                // The reader opens the file with the certificate key. The certificate's subject
                // name is then stored with the user.
                var certificate = client.Get<ICertificateReader>().Read(pfxPath, StandIns.CertificateKey);
                client.Get<IUserPersistor>().Save(StandIns.Login, StandIns.Password, StandIns.CertificateKey, File.ReadAllBytes(pfxPath), certificate.SubjectName.Name);

                Assert.False(client.Get<IIsSystemEmptyProvider>().Get());
                Assert.True(client.Get<ILoginService>().Login(StandIns.Login, StandIns.Password));
            }
        }

        [Fact]
        public void Login_RemembersThePageAndProxyAndRefusesAWrongPassword()
        {
            using (var client = new ClientKernel(_standIns))
            {
                client.Get<IDefaultLoginPagePersistor>().SaveDefaultLogin(StandIns.Login);
                // A blank proxy address is saved. The provider then gives a null ProxyUrl, while
                // ServiceUrl stays the address ClientKernel stored.
                client.Get<IZusProxySettingsPersistor>().Save("  ");
                Assert.Equal(StandIns.Login, client.Get<IDefaultLoginPageProvider>().Get().Login);
                Assert.Null(client.Get<IZusProxySettingsProvider>().Get().ProxyUrl);
                Assert.Equal(_standIns.ZusUrl, client.Get<IZusProxySettingsProvider>().Get().ServiceUrl);

                client.Get<IUserPersistor>().Save(StandIns.Login, StandIns.Password, StandIns.CertificateKey, _standIns.Pfx, "CN=Jan Kowalski");
                // A refused login leaves the session without a user. Only the correct password
                // fills in the session's user name.
                Assert.False(client.Get<ILoginService>().Login(StandIns.Login, "wrong"));
                Assert.Null(client.Get<ISession>().User);

                Assert.True(client.Get<ILoginService>().Login(StandIns.Login, StandIns.Password));
                Assert.Equal(StandIns.Login, client.Get<ISession>().User.Name);
            }
        }

        [Fact]
        public void Certificate_IsTheSessionUsersAndIsReplacedByANewOne()
        {
            using (var client = new ClientKernel(_standIns).LoggedIn(_standIns))
            {
                Assert.Contains("Jan Kowalski", client.Get<IUserCertificateProvider>().Get().Certificate.Subject);

                // The replacement has a different subject and a different password. Saving it for
                // the same login makes the provider return the new certificate.
                var replacement = TestCertificate.CreatePfx("CN=Jan Kowalski, O=Nowy", "other-pass");
                client.Get<IUserPersistor>().Save(StandIns.Login, StandIns.Password, "other-pass", replacement, "CN=Jan Kowalski, O=Nowy");

                Assert.Contains("O=Nowy", client.Get<IUserCertificateProvider>().Get().Certificate.Subject);
            }
        }

        [Fact]
        public void Workplace_ComesFromThePhysiciansWorkplacesAndIsSavedWithThePsychiatristFlag()
        {
            using (var client = new ClientKernel(_standIns).LoggedIn(_standIns))
            {
                var workplaces = client.Get<IWorkplacesProvider>().GetWorkplaces();
                // Single throws unless exactly one of the returned workplaces carries this NIP.
                var chosen = workplaces.Workplaces.Single(w => w.Nip == "5260002222");
                var persistor = client.Get<IUserSettingsPersistor>();

                // Both values go through the same persistor. A separate provider then reads them
                // back together.
                persistor.SaveWorkplace(chosen);
                persistor.SaveIsPsychiatrist(true);

                var settings = client.Get<IUserSettingsProvider>().Get();
                Assert.Equal("5260002222", settings.Workplace.Nip);
                Assert.True(settings.IsPsychiatrist);
            }
        }

        [Fact]
        public void Settings_ShowThePhysicianOfTheLoggedInCertificate()
        {
            using (var client = new ClientKernel(_standIns).LoggedIn(_standIns))
            {
                // Physician details are looked up for the logged-in certificate. The NPWZ, family
                // name and status must match the service's data for it.
                var physician = client.Get<IPhysicianDetailsProvider>().Get();

                Assert.Equal("1234567", physician.Physician.Npwz);
                Assert.Equal("Kowalski", physician.Physician.FamilyName);
                Assert.Equal(PhysicianStatus.CanIssueZla, physician.Status.Status);
            }
        }
    }
}
