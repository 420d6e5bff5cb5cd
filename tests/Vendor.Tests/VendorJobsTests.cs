/*
 * Starts a VendorHttpServer over an in-memory VendorState on the port of the ValsatraServerUrl
 * setting. The program's services come from a Ninject kernel built on the client and backend
 * modules with a temp storage folder. Tests change the state directly, adding users, versions,
 * feeds or a short token lifetime, then read through the resolved services. Dispose releases the
 * kernel, then the server, then deletes the folder.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.IO;
using System.Linq;
using System.Threading;
using FENLEVIA.Zwolnienia.API.Cqrs;
using FENLEVIA.Zwolnienia.API.Queries;
using FENLEVIA.Zwolnienia.Backend;
using FENLEVIA.Zwolnienia.Client.Infrastructure;
using FENLEVIA.Zwolnienia.Client.Infrastructure.Business;
using FENLEVIA.Zwolnienia.Client.Infrastructure.Business.Persistors;
using FENLEVIA.Zwolnienia.Client.Infrastructure.Business.Providers;
using Mp.Zwolnienia.Versioning;
using Ninject;
using VendorServer;
using Xunit;

namespace Vendor.Tests
{
    /// <summary>
    /// The MP account check, the start page's messages and the version check through the
    /// program's modules against the vendor's side stand-in, hosted here on the port of the test
    /// App.config settings.
    /// </summary>
    public class VendorJobsTests : IDisposable
    {
        private const string Login = "lekarz@example.test";
        private const string Password = "Haslo-MP-1";

        /// <summary>
        /// Shared with the server; the tests take _state.Lock when they read registrations or
        /// remove users.
        /// </summary>
        private readonly VendorState _state = new VendorState();
        private readonly VendorHttpServer _server;
        /// <summary>
        /// A fresh folder per instance keeps saved user data from leaking between tests.
        /// </summary>
        private readonly string _storagePath = Path.Combine(Path.GetTempPath(), "vendor-tests-" + Guid.NewGuid().ToString("N"));
        private readonly IKernel _kernel;

        public VendorJobsTests()
        {
            _state.Users[Login] = Password;
            _server = new VendorHttpServer(_state);
            // Using the configured URL's port makes the client's configured address reach this
            // server.
            _server.Start(new Uri(ConfigurationManager.AppSettings["ValsatraServerUrl"]).Port);
            Directory.CreateDirectory(_storagePath);
            // AllowNullInjection lets Ninject pass null for dependencies it cannot supply instead
            // of failing the resolve.
            _kernel = new StandardKernel(new NinjectSettings { AllowNullInjection = true },
                new ClientInfrastructureModule(), new BackendModule(_storagePath));
        }

        public void Dispose()
        {
            _kernel.Dispose();
            _server.Dispose();
            Directory.Delete(_storagePath, true);
        }

        [Fact]
        public void MpAccountCheck_AcceptsTheAccountsPasswordOnly()
        {
            var validator = _kernel.Get<IMpAccountValidator>();

            Assert.True(validator.Validate(Login, Password));
            Assert.False(validator.Validate(Login, "wrong"));
        }

        [Fact]
        public void CreatedUser_IsRegisteredWithTheVendorAndItsAccountStaysValidUntilRefused()
        {
            var gateway = _kernel.Get<IQueryGateway>();
            // With no user saved yet, the account check returns false.
            Assert.False(gateway.Get<MpAccountValidationQuery, bool>(new MpAccountValidationQuery()));

            _kernel.Get<IUserPersistor>().Save(Login, Password, "cert-password", new byte[] { 1, 2, 3 }, "CN=" + Login);

            Assert.True(gateway.Get<MpAccountValidationQuery, bool>(new MpAccountValidationQuery()));
            // Registration reaches the server separately from the query, so the test polls under
            // the lock for up to five seconds.
            Assert.True(SpinWait.SpinUntil(() => { lock (_state.Lock) return _state.Registrations.ContainsKey(Login); }, 5000));

            // An expired token is renewed with the refresh grant; once the server refuses the
            // account, it is reported invalid.
            _state.TokenLifetimeSeconds = 1;
            // Saving again after the lifetime drops to one second makes tokens issued from here on
            // lapse within each 1.1-second sleep.
            _kernel.Get<IUserPersistor>().Save(Login, Password, "cert-password", new byte[] { 1, 2, 3 }, "CN=" + Login);
            Assert.True(gateway.Get<MpAccountValidationQuery, bool>(new MpAccountValidationQuery()));
            Thread.Sleep(1100);
            Assert.True(gateway.Get<MpAccountValidationQuery, bool>(new MpAccountValidationQuery()));
            Thread.Sleep(1100);
            // Removing the user under the lock makes the server refuse the account, so the next
            // check must report it invalid.
            lock (_state.Lock) _state.Users.Remove(Login);
            Assert.False(gateway.Get<MpAccountValidationQuery, bool>(new MpAccountValidationQuery()));
        }

        [Fact]
        public void NewestVersion_IsTheServersNewestAndNoneWhenItHoldsNone()
        {
            var provider = _kernel.Get<INewestAvailableVersionProvider>();
            // With an empty version list the provider returns null.
            Assert.Null(provider.Get());

            _state.Versions.AddRange(new[] { "1.0.0.1", "99.10.0.0", "99.9.5.0" });
            ValsatraVersion newest = provider.Get();

            Assert.Equal("99.10.0.0", newest.VersionString);
            Assert.Equal("1.0.0.0", CurrentValsatraVersionProvider.CurrentValsatraVersion.VersionString);
            Assert.True(CurrentValsatraVersionProvider.CurrentValsatraVersion < newest);
        }

        [Fact]
        public void StartPage_GetsNewsAndVendorMessagesAsTheFeedsHoldThem()
        {
            // The null entry must be skipped. Tags must be stripped from the titles, a br tag must
            // become a line break, and an article without a date must keep a null date.
            _state.Feeds["news"] = new List<FeedArticle>
            {
                new FeedArticle { Article_Id = "12", Title = "<b>Nowe</b> stawki", Brief = "Od<br>stycznia", Date = new DateTime(2026, 1, 2), Url_Thumbnail = "http://127.0.0.1/t12.png" },
                null,
                new FeedArticle { Article_Id = "7", Title = "Bez daty" }
            };
            _state.Feeds["valsatra"] = new List<FeedArticle>
            {
                new FeedArticle { Article_Id = "3", Title = "Przerwa <i>techniczna</i>", Brief = "W nocy", Date = new DateTime(2026, 2, 3) }
            };

            var news = _kernel.Get<IMpWebMessagesProvider>().Get();
            var messages = _kernel.Get<IMpValsaTraMessagesProvider>().Get();

            Assert.Equal(new[] { "Nowe stawki", "Bez daty" }, news.Select(n => n.Header));
            Assert.Equal("Od" + Environment.NewLine + "stycznia", news[0].Content);
            Assert.Equal(new DateTime(2026, 1, 2), news[0].Date);
            Assert.Null(news[1].Date);
            // The article link is built from the feed's Article_Id.
            Assert.EndsWith("?aid=12", news[0].Url);
            Assert.Equal("http://127.0.0.1/t12.png", news[0].ThumbnailUrl);
            Assert.Equal("Przerwa techniczna", messages.Single().Header);
            Assert.Equal(new DateTime(2026, 2, 3), messages.Single().Date);
        }
    }
}
