// Stand-in for the vendor's side: the state of the identity server (users, issued tokens), of the
// vendor's server behind ValsatraServerClient (registrations, issue reports, versions)
// and of the publisher's news feed read by MpNewsFeedApiClient. Held in memory only.
using System;
using System.Collections.Generic;
using System.Linq;

namespace VendorServer
{
    public class FeedArticle
    {
        public string    Article_Id    { get; set; }
        public string    Author        { get; set; }
        public string    Brief         { get; set; }
        public DateTime? Date          { get; set; }
        public int       Priority      { get; set; }
        public string    Title         { get; set; }
        public string    Url_Thumbnail { get; set; }
    }

    public class VendorState
    {
        private class Grant
        {
            public string Login;
            public string Scope;
            public DateTime Expires;
        }

        private readonly object _lock = new object();
        private readonly Dictionary<string, Grant> _accessTokens = new Dictionary<string, Grant>();
        private readonly Dictionary<string, Grant> _refreshTokens = new Dictionary<string, Grant>();

        /// <summary>Login -> password of the accounts the identity server knows.</summary>
        public Dictionary<string, string> Users { get; set; } = new Dictionary<string, string>();

        /// <summary>Versions published on the vendor's server, "x.x.x.x".</summary>
        public List<string> Versions { get; set; } = new List<string>();

        /// <summary>Feed name -> its articles, in the order the feed returns them.</summary>
        public Dictionary<string, List<FeedArticle>> Feeds { get; set; } = new Dictionary<string, List<FeedArticle>>();

        public int TokenLifetimeSeconds { get; set; } = 3600;

        /// <summary>Login -> how many times the user registered.</summary>
        public Dictionary<string, int> Registrations { get; } = new Dictionary<string, int>();

        /// <summary>Login -> how many ZLAs the user reported issued.</summary>
        public Dictionary<string, int> Issued { get; } = new Dictionary<string, int>();

        public object Lock => _lock;

        /// <summary>Password grant: null when the login is unknown or the password differs.</summary>
        public Dictionary<string, object> IssueToken(string login, string password, string scope)
        {
            lock (_lock)
            {
                string known;
                if (login == null || !Users.TryGetValue(login, out known) || known != password)
                    return null;
                return NewToken(login, scope ?? string.Empty);
            }
        }

        /// <summary>Refresh grant: the refresh token is used up; null when it is unknown.</summary>
        public Dictionary<string, object> RefreshToken(string refreshToken)
        {
            lock (_lock)
            {
                Grant grant;
                if (refreshToken == null || !_refreshTokens.TryGetValue(refreshToken, out grant) || !Users.ContainsKey(grant.Login))
                    return null;
                _refreshTokens.Remove(refreshToken);
                return NewToken(grant.Login, grant.Scope);
            }
        }

        /// <summary>The login an unexpired access token was issued to, or null.</summary>
        public string Authenticate(string accessToken)
        {
            lock (_lock)
            {
                Grant grant;
                if (accessToken == null || !_accessTokens.TryGetValue(accessToken, out grant) || grant.Expires < DateTime.UtcNow)
                    return null;
                return grant.Login;
            }
        }

        public string LatestVersion()
        {
            lock (_lock)
            {
                return Versions.OrderByDescending(v => new Version(v)).FirstOrDefault();
            }
        }

        private Dictionary<string, object> NewToken(string login, string scope)
        {
            var access = Guid.NewGuid().ToString("N");
            _accessTokens[access] = new Grant { Login = login, Scope = scope, Expires = DateTime.UtcNow.AddSeconds(TokenLifetimeSeconds) };
            var response = new Dictionary<string, object>
            {
                ["access_token"] = access,
                ["token_type"] = "Bearer",
                ["expires_in"] = TokenLifetimeSeconds,
                ["scope"] = scope
            };
            // As an identity server does, a refresh token only for clients asking for offline access.
            if (scope.Split(' ').Contains("offline_access"))
            {
                var refresh = Guid.NewGuid().ToString("N");
                _refreshTokens[refresh] = new Grant { Login = login, Scope = scope };
                response["refresh_token"] = refresh;
            }
            return response;
        }
    }
}
