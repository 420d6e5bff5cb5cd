/*
 * Runs the API wrappers against an in-process HttpListener. The listener answers every request
 * with a SOAP envelope wrapped around whatever body the current test left in _responseBody, and it
 * records the last request text. Each test sets that body first, then calls an API and checks the
 * returned values or the thrown exception and the session's error flag. A nested session class
 * supplies the endpoint URL and a fixed session id, gives no proxy or certificate, and records
 * whether the API reported a session error.
 */
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Security.Cryptography.X509Certificates;
using System.Text;
using System.Threading.Tasks;
using FENLEVIA.Valsatra;
using FENLEVIA.Valsatra.Exceptions;
using FENLEVIA.Valsatra.Infrastructure;
using FENLEVIA.Valsatra.Interfaces;
using FENLEVIA.Valsatra.Model.Common;
using FENLEVIA.Valsatra.Model.Enums;
using FENLEVIA.Valsatra.Session;
using Xunit;

namespace Valsatra.Tests
{
    /// <summary>
    /// The APIs call a local HTTP endpoint through the generated client; each test gives the SOAP
    /// body the endpoint answers with.
    /// </summary>
    public class BaseApiResponseTests : IDisposable
    {
        private readonly HttpListener _listener = new HttpListener();
        private readonly TestSession _session;
        /// <summary>
        /// Read by the serving task for every request, so a test must set it before calling the
        /// API.
        /// </summary>
        private string _responseBody;
        /// <summary>
        /// Raw body of the most recent request, written by the serving task.
        /// </summary>
        private string _lastRequest;

        public BaseApiResponseTests()
        {
            // Binding to port 0 lets the OS pick a free port. The port is read back and released,
            // then handed to HttpListener.
            var probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            var port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            var url = $"http://127.0.0.1:{port}/zla/";
            _listener.Prefixes.Add(url);
            _listener.Start();
            // The serve loop runs on the thread pool until Dispose stops the listener.
            Task.Run(Serve);
            _session = new TestSession(url);
        }

        private async Task Serve()
        {
            while (_listener.IsListening)
            {
                HttpListenerContext context;
                // GetContextAsync throws once the listener is stopped or closed, and returning
                // then ends the loop.
                try { context = await _listener.GetContextAsync(); } catch { return; }
                // The request is read to the end before answering, so _lastRequest is complete by
                // the time the client gets its response.
                using (var reader = new StreamReader(context.Request.InputStream))
                    _lastRequest = reader.ReadToEnd();
                // The body is inserted as-is, so each test supplies ready XML with its own
                // namespaces.
                var bytes = Encoding.UTF8.GetBytes("<?xml version=\"1.0\" encoding=\"utf-8\"?><soap:Envelope xmlns:soap=\"http://schemas.xmlsoap.org/soap/envelope/\"><soap:Body>"
                    + _responseBody + "</soap:Body></soap:Envelope>");
                context.Response.ContentType = "text/xml; charset=utf-8";
                context.Response.OutputStream.Write(bytes, 0, bytes.Length);
                context.Response.Close();
            }
        }

        /// <summary>
        /// Builds a document-id response: one IdDokumentu per id, then a Rezultat with the code and
        /// description. The empty xmlns puts the children in no namespace while the wrapper stays
        /// in the service namespace.
        /// </summary>
        private static string Ids(string code, string description, params string[] ids)
            => "<pobierzIdentyfikatorDokumentuResponse xmlns=\"http://zus.pl/b2b/zus/channel/gabinetowe\">"
               + string.Concat(Array.ConvertAll(ids, id => $"<IdDokumentu xmlns=\"\">{id}</IdDokumentu>"))
               + $"<Rezultat xmlns=\"\"><Kod>{code}</Kod><Opis>{description}</Opis></Rezultat></pobierzIdentyfikatorDokumentuResponse>";

        [Fact]
        public void SuccessfulResult_ReturnsTheValues_AndSendsTheSessionId()
        {
            _responseBody = Ids("0", "OK", "D1", "D2");

            var ids = new DocumentsIdsApi(_session).GetDocumentIds(2);

            Assert.Equal(new[] { "D1", "D2" }, ids);
            // The session id from GetSessionData, S-1, must appear in the outgoing request inside
            // IdSesji.
            Assert.Contains(">S-1</IdSesji>", _lastRequest);
        }

        [Fact]
        public void ErrorCode_ThrowsWithCodeAndDescription()
        {
            _responseBody = Ids("17", "Brak uprawnień");

            var ex = Assert.Throws<ValsaTraCommunicationException>(() => new DocumentsIdsApi(_session).GetDocumentIds(1));

            // An ordinary error code is carried into the exception's fields and does not mark the
            // session as broken.
            Assert.Equal(("17", "Brak uprawnień"), (ex.ErrorCode, ex.ErrorDescription));
            Assert.False(_session.SessionErrorNotified);
        }

        [Fact]
        public void InvalidSession_DropsTheSession()
        {
            // Only the API's invalid-session result code makes it call NotifySessionError as well
            // as throwing.
            _responseBody = Ids(FENLEVIA.Valsatra.Api.BaseValsatraApi.InvalidSessionResultCode, "Sesja wygasła");

            Assert.Throws<ValsaTraCommunicationException>(() => new DocumentsIdsApi(_session).GetDocumentIds(1));

            Assert.True(_session.SessionErrorNotified);
        }

        [Fact]
        public void NegativeValidation_OnSend_ThrowsWithTheReportedErrors()
        {
            // Result code 0 with a NEGATYWNY validation result still fails. Each BladWalidacji
            // becomes one entry, BLAD counts as an error and OSTRZEZENIE does not, and NrRef fills
            // ReferencedIds.
            _responseBody = "<wyslijDokumentyResponse xmlns=\"http://zus.pl/b2b/zus/channel/gabinetowe\">"
                + "<Rezultat xmlns=\"\"><Kod>0</Kod></Rezultat>"
                + "<RezultatWalidacji xmlns=\"\"><Rezultat>NEGATYWNY</Rezultat>"
                + "<BladWalidacji><NrRef>d1</NrRef><Rodzaj>BLAD</Rodzaj><KodBledu>W12</KodBledu><OpisBledu>Błędny PESEL</OpisBledu><Lokalizacja>II/p1</Lokalizacja></BladWalidacji>"
                + "<BladWalidacji><NrRef>d1</NrRef><Rodzaj>OSTRZEZENIE</Rodzaj><KodBledu>W40</KodBledu><OpisBledu>Brak adresu</OpisBledu></BladWalidacji>"
                + "</RezultatWalidacji></wyslijDokumentyResponse>";

            var ex = Assert.Throws<ValsaTraValidationException>(() =>
                new DocumentsApi(_session).Send(IssueMode.Live, new ZusKedu("<KEDU/>", DocumentType.Zla, "d1")));

            Assert.Equal(2, ex.ValidationErrors.Length);
            Assert.Equal(("W12", "Błędny PESEL", true), (ex.ValidationErrors[0].Code, ex.ValidationErrors[0].Description, ex.ValidationErrors[0].IsError));
            Assert.False(ex.ValidationErrors[1].IsError);
            Assert.Equal(new[] { "d1" }, ex.ValidationErrors[0].ReferencedIds);
        }

        public void Dispose()
        {
            // Stopping makes the pending GetContextAsync throw, which ends Serve; Close then
            // releases the listener.
            _listener.Stop();
            _listener.Close();
        }

        /// <summary>
        /// Acts as both the session and the proxy configuration: the proxy provider is built on
        /// this object with a null ProxyUrl. CreateSignatureProvider throws, so these tests must
        /// not reach signing.
        /// </summary>
        private class TestSession : IZlaSession, IZusProxyConfiguration
        {
            public TestSession(string url) { ServiceUrl = url; }
            public string ServiceUrl { get; }
            public string ProxyUrl => null;
            public bool SessionErrorNotified { get; private set; }
            public X509Certificate2 Certificate => null;
            public ISignatureProvider CreateSignatureProvider() => throw new NotSupportedException();
            public IZusProxyProvider CreateProxyProvider() => new ZusProxyProvider(this);
            public ZlaSessionData GetSessionData() => new ZlaSessionData("jan", "S-1", null);
            /// <summary>
            /// Ignores both arguments and returns the same fixed session data.
            /// </summary>
            public ZlaSessionData AssureSession(X509Certificate2 certificate = null, string login = null) => GetSessionData();
            public void NotifySessionError() => SessionErrorNotified = true;
            public void Flush() { }
        }
    }
}
