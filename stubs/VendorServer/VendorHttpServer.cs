// Stand-in for the vendor's servers, over HTTP on 127.0.0.1: the identity server's token endpoint
// (connect/token, password and refresh grants, as IdentityModel's TokenClient calls it from
// IdentityTokenRequestor), the endpoints of ValsatraServerClient that the back end calls, and the
// publisher's mobile news feed read by MpNewsFeedApiClient. Every answer comes from the request
// and VendorState.
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Threading;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace VendorServer
{
    public class VendorHttpServer : IDisposable
    {
        private readonly VendorState _state;
        private readonly HttpListener _listener = new HttpListener();
        private Thread _thread;

        public VendorHttpServer(VendorState state)
        {
            _state = state;
        }

        /// <summary>The base address, "http://127.0.0.1:port/".</summary>
        public string BaseUrl { get; private set; }

        public void Start(int port)
        {
            BaseUrl = "http://127.0.0.1:" + port + "/";
            _listener.Prefixes.Add(BaseUrl);
            _listener.Start();
            _thread = new Thread(Listen) { IsBackground = true };
            _thread.Start();
        }

        public void Dispose()
        {
            _listener.Close();
        }

        private void Listen()
        {
            while (_listener.IsListening)
            {
                HttpListenerContext context;
                try
                {
                    context = _listener.GetContext();
                }
                catch (Exception)
                {
                    return;
                }
                try
                {
                    Handle(context.Request, context.Response);
                }
                catch (Exception e)
                {
                    Write(context.Response, 500, e.Message);
                }
            }
        }

        private void Handle(HttpListenerRequest request, HttpListenerResponse response)
        {
            string body;
            using (var reader = new StreamReader(request.InputStream, Encoding.UTF8))
                body = reader.ReadToEnd();
            string[] path = request.Url.AbsolutePath.Trim('/').Split('/');

            if (path[0] == "connect" && path.Length == 2 && path[1] == "token" && request.HttpMethod == "POST")
            {
                HandleToken(ParseForm(body), response);
                return;
            }
            if (path[0] == "feed" && path.Length == 4 && path[1] == "getMobileFeed" && request.HttpMethod == "GET")
            {
                lock (_state.Lock)
                {
                    if (!_state.Feeds.ContainsKey(path[2]))
                        Write(response, 404, "No feed " + path[2]);
                    else
                        WriteJson(response, _state.Feeds[path[2]].ToArray());
                }
                return;
            }
            if (path.Length != 1)
            {
                Write(response, 404, "Not found");
                return;
            }

            if (path[0] == "GetLatestValsatraVersion")
            {
                WriteJson(response, _state.LatestVersion());
                return;
            }

            string authorization = request.Headers["Authorization"];
            string login = authorization != null && authorization.StartsWith("Bearer ")
                ? _state.Authenticate(authorization.Substring("Bearer ".Length).Trim())
                : null;
            if (login == null)
            {
                Write(response, 401, "Unauthorized");
                return;
            }

            lock (_state.Lock)
            {
                switch (path[0])
                {
                    case "Ping":
                        WriteJson(response, login);
                        return;
                    case "UserRegistered":
                        _state.Registrations[login] = (_state.Registrations.TryGetValue(login, out var registered) ? registered : 0) + 1;
                        WriteJson(response, login);
                        return;
                    case "ValsatraIssued":
                        var issued = (_state.Issued.TryGetValue(login, out var earlier) ? earlier : 0) + JObject.Parse(body).Value<int>("Count");
                        _state.Issued[login] = issued;
                        WriteJson(response, issued.ToString());
                        return;
                }
            }
            Write(response, 404, "Not found");
        }

        private void HandleToken(System.Collections.Specialized.NameValueCollection form, HttpListenerResponse response)
        {
            object token;
            // Neither the client id and secret nor the requested scope is checked, unlike an
            // identity server such as IdentityServer, which answers invalid_client for an unknown
            // client and invalid_scope for a scope the client may not ask for.
            switch (form["grant_type"])
            {
                case "password":
                    token = _state.IssueToken(form["username"], form["password"], form["scope"]);
                    break;
                // Refresh tokens carry no expiry in VendorState, unlike IdentityServer's, which
                // lapse after a set lifetime.
                case "refresh_token":
                    token = _state.RefreshToken(form["refresh_token"]);
                    break;
                default:
                    WriteJson(response, new { error = "unsupported_grant_type" }, 400);
                    return;
            }
            if (token == null)
                WriteJson(response, new { error = "invalid_grant" }, 400);
            else
                WriteJson(response, token);
        }

        /// <summary>
        /// Parses a form-encoded body (System.Web's parser is not used: under Mono it replaces the
        /// application's configuration with the web one).
        /// </summary>
        private static System.Collections.Specialized.NameValueCollection ParseForm(string body)
        {
            var form = new System.Collections.Specialized.NameValueCollection();
            foreach (string pair in body.Split(new[] { '&' }, StringSplitOptions.RemoveEmptyEntries))
            {
                string[] parts = pair.Split(new[] { '=' }, 2);
                form[Uri.UnescapeDataString(parts[0].Replace('+', ' '))] = parts.Length > 1 ? Uri.UnescapeDataString(parts[1].Replace('+', ' ')) : string.Empty;
            }
            return form;
        }

        private static void WriteJson(HttpListenerResponse response, object value, int status = 200)
        {
            response.ContentType = "application/json";
            Write(response, status, JsonConvert.SerializeObject(value));
        }

        private static void Write(HttpListenerResponse response, int status, string text)
        {
            byte[] bytes = Encoding.UTF8.GetBytes(text);
            response.StatusCode = status;
            response.ContentLength64 = bytes.Length;
            response.OutputStream.Write(bytes, 0, bytes.Length);
            response.Close();
        }
    }
}
