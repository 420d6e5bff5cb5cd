/*
 * Runs the ZLA library end to end against a SOAP host that the test starts in-process on a
 * loopback port, loaded from an XML data file beside the test binaries. The test class doubles as
 * the proxy configuration, so the library's calls go to that host's URL. xUnit constructs and
 * disposes the class once per test, so each test gets its own host and in-memory session storage.
 * The tests cover certificate login, then sending, listing, reading and cancelling a document, and
 * the refusal of bad logins and sessions.
 */
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Security.Cryptography.X509Certificates;
using FENLEVIA.Valsatra;
using FENLEVIA.Valsatra.Exceptions;
using FENLEVIA.Valsatra.FluentBuilders.Builders;
using FENLEVIA.Valsatra.FluentFlows;
using FENLEVIA.Valsatra.Infrastructure;
using FENLEVIA.Valsatra.Model;
using FENLEVIA.Valsatra.Model.Common;
using FENLEVIA.Valsatra.Model.Documents;
using FENLEVIA.Valsatra.Model.Documents.DocumentEntities;
using FENLEVIA.Valsatra.Model.Enums;
using FENLEVIA.Valsatra.NumberProvider;
using FENLEVIA.Valsatra.GeneratedProxies._2019_09_20;
using FENLEVIA.Valsatra.Session;
using FENLEVIA.Valsatra.Signature;
using FENLEVIA.Signature.XadesBes;
using Signature.Tests;
using Xunit;

namespace ZusService.Tests
{
    /// <summary>
    /// The ZLA library (FENLEVIA.Valsatra) against the insurer's service stand-in hosted here.
    /// </summary>
    public class ZlaServiceTests : IDisposable, IZusProxyConfiguration
    {
        private readonly SoapHost _host;
        private readonly ZlaSession _session;

        public string ServiceUrl => _host.Url;
        public string ProxyUrl => null;

        public ZlaServiceTests()
        {
            // Binding to port 0 makes the OS assign a free port, which is read back from
            // LocalEndpoint; stopping the listener releases that port so the host can bind it.
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            var port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();

            var data = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "ZusData.xml");
            _host = new SoapHost(new ZusServiceState(ZusRegistry.Load(data)), port);
            _host.Start();
            _session = new ZlaSession(this, new InMemoryZlaSessionStorage());
        }

        public void Dispose() => _host.Dispose();

        /// <summary>
        /// The password that protects the generated PFX must match the one used to open it here;
        /// only the subject differs between the tests' certificates.
        /// </summary>
        private static X509Certificate2 Certificate(string subject)
            => new X509Certificate2(TestCertificate.CreatePfx(subject, "secret"), "secret", X509KeyStorageFlags.Exportable);

        /// <summary>
        /// Builds one document with a period from today to four days later and no series or number;
        /// the test reads the assigned identifier back from the prepared packet.
        /// </summary>
        private static KedZla Zla(KedPhysician physician) => new KedZla(null, new KedZlaIdentifier(null, null),
            new KedPatient("85050512347", null, "Piotr", "Wiśniewski", InsuranceProvider.Zus, new DateTime(1985, 5, 5), new KedAddress("00950", "Warszawa", "Polna", "3", null)),
            new KedZlaData(new ZusDatePeriod(DateTime.Today, DateTime.Today.AddDays(4)), null, false, PhysicianRecommendation.ShouldRest, new LeaveCode[0], "J06", null),
            new KedPayer(PayerIdentifierKind.Nip, "1130004444"), physician,
            new KedMedicalSubject("Przychodnia Lipowa", "5260001111", new KedAddress("00001", "Warszawa", "Lipowa", "7", null)),
            new KedAdditionalInformation(DateTime.Today, DateTime.Today));

        [Fact]
        public void IssuedZlaIsListedWithDetailsAndCanBeCancelled()
        {
            var login = _session.AssureSession(Certificate("CN=Jan Kowalski"));
            Assert.Equal("1234567", login.Physician.Physician.Npwz);
            var physician = new KedPhysician("1234567", "Jan", "Kowalski");

            var prepared = new PacketPreparator(_session).Prepare(new KedZlaPacket(null, Zla(physician)));
            var sent = new DocumentsApi(_session).Send(IssueMode.Live, prepared.PreparedDocuments);
            // Sending this one document is expected to give two entries with an <UPP>
            // acknowledgement, and Single() throws if any entry holds other than one
            // acknowledgement.
            Assert.Equal(2, sent.Entries.Count(e => e.Upp.Single().Contains("<UPP>")));
            var id = prepared.Current.Original.DocumentId;

            var provider = new ZlaProviderApi(_session);
            var listed = Assert.Single(provider.GetPUEZlasForPhysician(new ZusPagination(0, 10), null, null, AccessContext.Search, null).Results);
            // The listing keeps the identifier as separate Serie and Number, so comparing the
            // concatenations checks both against the prepared document.
            Assert.Equal(id.Series + id.Number, listed.Id.Serie + listed.Id.Number);
            Assert.Equal("WYSTAWIONE", listed.Status);
            var details = provider.GetPUECurrentZlaDetails(new ZlaIdDto(id.Series, id.Number), AccessContext.IssueDetails);
            Assert.Equal("J06", details.Leave.Icd10Code.Icd10Code);
            Assert.Equal("Wiśniewski", details.Patient.FamilyName);

            // Cancelling by series and number with a reason code must yield an acknowledgement,
            // after which the listing shows the cancelled status and the claims check reports that
            // cancelling again is not possible.
            var cancelled = new ZlaCanceller().CancelValsatra(_session, physician, "Warszawa",
                new[] { new KedAZlaTemplate(id.Series, id.Number, "Pomyłka", new KedCancelationReason("2", null)) }).ToList();
            Assert.NotNull(Assert.Single(cancelled).docUpp);
            Assert.Equal("ANULOWANE", provider.GetPUEZlasForPhysician(new ZusPagination(0, 10), null, null, AccessContext.Search, null).Results.Single().Status);
            Assert.False(new ClaimsApi(_session).CheckCancellationPossibility(new KedZlaIdentifier(id.Series, id.Number)).Single().CanCancel);
        }

        [Fact]
        public void UnknownSessionAndForeignCertificateAreRefused()
        {
            _session.AssureSession(Certificate("CN=Jan Kowalski"));
            var hints = new HintsApi(_session, false);
            Assert.Equal("Kowalski", hints.GetPhysician().Physician.FamilyName);
            // A session id the host never issued must fail with a communication exception rather
            // than an empty result.
            Assert.Throws<ValsaTraCommunicationException>(() => hints.GetPhysician("not-a-session"));

            var stranger = new ZlaSession(this, new InMemoryZlaSessionStorage());
            // A fresh session using a certificate subject absent from the data file is refused at
            // login.
            Assert.Throws<ValsaTraCommunicationException>(() => stranger.AssureSession(Certificate("CN=Nobody Known")));

            using (var proxy = new ZusProxyProvider(this).Create())
            {
                var signed = new SoapSignatureProvider(Certificate("CN=Jan Kowalski")).Sign(proxy.pobierzOswiadczenie());
                // Changing text in the statement after signing breaks the signature, so the host
                // must return no session id and its login-refused code.
                var sessionId = proxy.zalogujPodpisem(signed.Replace("uwierzytelniam", "uwierzytelniasz"), MetodaUwierzytelnienia.certyfikat, null, out var result);
                Assert.Null(sessionId);
                Assert.Equal(ZusServiceState.LoginRefused, result.Kod);
            }
        }

        [Fact]
        public void FluentFlow_SignsWithTheCertificateItWasGiven()
        {
            var azla = new ZusAzlaBuilder("ZY", "12345678").ByPhysician("1234567", "Jan", "Kowalski").Canceling("2", "Pomyłka").Build();
            ZusKedu[] kedu = null;

            new FluentZla(Certificate("CN=Jan Kowalski"), new InMemoryZlaSessionStorage())
                .Create(new MockUniqueDocumentIdsProvider()).ForCancel(azla).AsSendable().Then(k => kedu = k);

            // The fluent flow logs in with the given certificate and passes the finished documents
            // to the callback; exactly one must come back, and its XML must pass XAdES-BES
            // verification.
            Assert.True(new XadesBesXmlCertificateSignatureValidator().VerifyXml(Assert.Single(kedu).XmlContent, false));
        }
    }
}
