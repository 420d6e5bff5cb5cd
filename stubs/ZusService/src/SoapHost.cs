// Stand-in for the insurer's e-ZLA SOAP service: the SOAP 1.1 document/literal endpoint on
// HttpListener, reading and writing the envelopes the generated client zuschannelgabinetowezla sends.
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Threading;
using System.Xml.Linq;

namespace ZusService
{
    public class SoapHost : IDisposable
    {
        public static readonly XNamespace Soap = "http://schemas.xmlsoap.org/soap/envelope/";
        public static readonly XNamespace Channel = "http://zus.pl/b2b/zus/channel/gabinetowe";

        private readonly ZusServiceState _service;
        private readonly HttpListener _listener = new HttpListener();
        private Thread _thread;

        public string Url { get; }

        public SoapHost(ZusServiceState service, int port)
        {
            _service = service;
            Url = "http://127.0.0.1:" + port + "/";
            _listener.Prefixes.Add(Url);
        }

        public void Start()
        {
            _listener.Start();
            _thread = new Thread(Listen) { IsBackground = true };
            _thread.Start();
        }

        private void Listen()
        {
            while (_listener.IsListening)
            {
                HttpListenerContext context;
                try { context = _listener.GetContext(); }
                catch (Exception) { return; }
                ThreadPool.QueueUserWorkItem(_ => Handle(context));
            }
        }

        private void Handle(HttpListenerContext context)
        {
            XElement body;
            int status = 200;
            try
            {
                var envelope = XDocument.Load(context.Request.InputStream);
                var request = envelope.Root.Element(Soap + "Body").Elements().First();
                body = new XElement(Channel + (request.Name.LocalName + "Response"), _service.Invoke(request));
            }
            catch (Exception e)
            {
                status = 500;
                body = new XElement(Soap + "Fault",
                    new XElement("faultcode", "soap:Server"),
                    new XElement("faultstring", e.Message));
            }

            var response = new XElement(Soap + "Envelope", new XAttribute(XNamespace.Xmlns + "soap", Soap), new XElement(Soap + "Body", body));
            var bytes = new UTF8Encoding(false).GetBytes(new XDeclaration("1.0", "utf-8", null) + response.ToString(SaveOptions.DisableFormatting));
            context.Response.StatusCode = status;
            context.Response.ContentType = "text/xml; charset=utf-8";
            context.Response.ContentLength64 = bytes.Length;
            context.Response.OutputStream.Write(bytes, 0, bytes.Length);
            context.Response.Close();
        }

        public void Dispose()
        {
            if (_listener.IsListening)
                _listener.Stop();
            _listener.Close();
        }
    }
}
