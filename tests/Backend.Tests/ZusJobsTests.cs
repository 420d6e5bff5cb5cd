/*
 * Tests the back end's login rules, and a date rule that depends on the logged-in user's settings.
 * They run against a BackendKernel whose stored proxy settings point at a locally hosted ZUS SOAP
 * service. The constructor reserves a free loopback port and starts the SoapHost on it. It then
 * saves the host's address into a new storage path, builds the kernel over that path and creates
 * the user the tests log in as. Dispose shuts the kernel down before the host.
 */
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Security.Cryptography;
using FENLEVIA.Zwolnienia.API.Commands;
using FENLEVIA.Zwolnienia.API.Exceptions;
using FENLEVIA.Zwolnienia.API.Presentation;
using FENLEVIA.Zwolnienia.API.Queries;
using FENLEVIA.Zwolnienia.Backend.Storage;
using FENLEVIA.Zwolnienia.Backend.Storage.Model;
using Signature.Tests;
using Xunit;
using ZusService;

namespace Backend.Tests
{
    /// <summary>
    /// The login rules of the back end and a rule read from the logged-in user's settings, through
    /// a kernel from BackendModule whose stored proxy settings point at the ZusService stand-in
    /// hosted here on a free local port.
    /// </summary>
    public class ZusJobsTests : IDisposable
    {
        private const string Login = "jan";
        private const string Password = "mp-pass";

        private readonly SoapHost _zus;
        private readonly BackendKernel _backend;

        public ZusJobsTests()
        {
            // Port 0 lets the operating system pick a free port. The listener is stopped right
            // away so that SoapHost can bind the same number.
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            int port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();

            _zus = new SoapHost(new ZusServiceState(ZusRegistry.Load(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "ZusData.xml"))), port);
            _zus.Start();

            string path = BackendKernel.NewStoragePath();
            // The address is written to the storage path before the kernel is created over it, so
            // the kernel finds it there.
            new ProxySettingsStorage(path).Save(new ProxySettings { ServiceUrl = _zus.Url });
            _backend = new BackendKernel(path);
            // The PFX is protected with "cert-pass", the same certificate password passed to the
            // command, so logging in as this user can open the certificate.
            _backend.Commands.Send(new CreateUserCommand(Login, Password, "cert-pass",
                TestCertificate.CreatePfx("CN=Jan Kowalski", "cert-pass"), "CN=Jan Kowalski"));
        }

        public void Dispose()
        {
            _backend.Dispose();
            _zus.Dispose();
        }

        private TResult Get<TQuery, TResult>(TQuery query) where TQuery : FENLEVIA.Zwolnienia.API.ICqrsQuery<TResult>
            => _backend.Queries.Get<TQuery, TResult>(query);

        [Fact]
        public void LoginNeedsAKnownUserItsPasswordAndItsCertificatesPassword()
        {
            // Each outcome is shown in turn. An unknown login throws. A wrong password does not
            // throw but leaves Success false. A certificate that cannot be opened throws.
            Assert.Throws<UserNotFoundException>(() => _backend.Commands.Send(new LoginCommand("anna", Password)));
            var wrong = new LoginCommand(Login, "wrong");
            _backend.Commands.Send(wrong);
            Assert.False(wrong.Success);
            // This second user's PFX is still protected by "cert-pass", but the stored certificate
            // password differs, so opening it during login fails.
            _backend.Commands.Send(new CreateUserCommand("ewa", Password, "not-the-cert-pass",
                TestCertificate.CreatePfx("CN=Jan Kowalski", "cert-pass"), "CN=Jan Kowalski"));
            Assert.ThrowsAny<CryptographicException>(() => _backend.Commands.Send(new LoginCommand("ewa", Password)));
            var right = new LoginCommand(Login, Password);
            _backend.Commands.Send(right);
            Assert.True(right.Success);
        }

        [Fact]
        public void APsychiatristsLeaveFromEarlierDaysNeedsNoReason()
        {
            // The date is ten days back. Without the psychiatrist setting the query answers true,
            // meaning a reason is needed.
            var from = new WillNeedReasonBasedOnDateQuery(DateTime.Today.AddDays(-10));
            _backend.Commands.Send(new LoginCommand(Login, Password));
            Assert.True(Get<WillNeedReasonBasedOnDateQuery, bool>(from));

            // Saving settings with IsPsychiatrist set flips the same query to false for this
            // logged-in user.
            _backend.Commands.Send(new SaveSettingsCommand(Login, new UserSettingsDto { IsPsychiatrist = true }));
            Assert.False(Get<WillNeedReasonBasedOnDateQuery, bool>(from));
        }
    }
}
