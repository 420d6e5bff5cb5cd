using System.Configuration;
using System.Net.Http;
using System.Threading.Tasks;
using EHR.Identity.Client;
using EHR.Identity.Client.Exceptions;
using FENLEVIA.Zwolnienia.API.Exceptions;
using FENLEVIA.Zwolnienia.Backend.Interface;
using FENLEVIA.Zwolnienia.Server.Api.Clients;

namespace FENLEVIA.Zwolnienia.Backend.Vendor
{
    /// <summary>
    /// The FENLEVIA account of the signed-in user on the vendor's server. It is the token cache of the
    /// clients it creates: the identity token is requested with the account's login and password on
    /// the first call that needs it, so anonymous calls (the version check) work without an account.
    /// </summary>
    public class MpSession : IMpSession, IIdentityTokenCache
    {
        /// <summary>
        /// App.config setting with the vendor's server base URL.
        /// </summary>
        private const string _serverUrlSetting = "ValsatraServerUrl";

        private readonly IIdentityTokenRequestor _tokenRequestor;
        private readonly object _lock = new object();
        private string _login;
        private string _password;
        private IdentityTokenCache _tokenCache;

        public MpSession(IIdentityTokenRequestor tokenRequestor)
        {
            _tokenRequestor = tokenRequestor;
        }

        public EhrApiAccessToken AccessToken => _tokenCache?.AccessToken;

        /// <summary>
        /// Sets the account for the next calls; its token is requested when a call first needs it.
        /// </summary>
        public void Open(string login, string password)
        {
            lock (_lock)
            {
                _login = login;
                _password = password;
                _tokenCache = null;
            }
        }

        public ValsatraServerClient CreateClient()
        {
            return new ValsatraServerClient(ConfigurationManager.AppSettings[_serverUrlSetting], this);
        }

        public void Authenticate(HttpClient client)
        {
            AssureTokenCache().Authenticate(client);
        }

        public Task AuthenticateAsync(HttpClient client)
        {
            return AssureTokenCache().AuthenticateAsync(client);
        }

        /// <summary>
        /// Throws CantAuthorizeMpAccountException when no account is open or the identity server
        /// refuses its login and password.
        /// </summary>
        private IdentityTokenCache AssureTokenCache()
        {
            lock (_lock)
            {
                if (_tokenCache == null)
                {
                    if (_login == null)
                    {
                        throw new CantAuthorizeMpAccountException();
                    }

                    try
                    {
                        _tokenCache = _tokenRequestor.RequestTokenAsync(_login, _password).GetAwaiter().GetResult();
                    }
                    catch (EhrTokenNotIssuedException)
                    {
                        throw new CantAuthorizeMpAccountException();
                    }
                }

                return _tokenCache;
            }
        }
    }
}
