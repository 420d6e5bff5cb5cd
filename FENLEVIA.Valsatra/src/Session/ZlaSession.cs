/*
 * Manages one login session with the remote service and keeps it in the injected storage.
 * AssureSession returns the stored data while it is still fresh, refreshing its last-active time.
 * Otherwise it logs in again with a certificate, fetches the physician details and stores a new
 * ZlaSessionData. A semaphore lets only one caller check or create a session at a time. The
 * certificate of the last login attempt is kept in Certificate and is used by
 * CreateSignatureProvider when no provider was injected.
 */
using System;
using System.Security.Cryptography.X509Certificates;
using System.Threading;
using FENLEVIA.Valsatra.Infrastructure;
using FENLEVIA.Valsatra.Interfaces;
using FENLEVIA.Valsatra.Model;
using FENLEVIA.Valsatra.Signature;

namespace FENLEVIA.Valsatra.Session
{
    public class ZlaSession : IZlaSession
    {
        /// <summary>
        /// A session idle for longer than this many minutes since LastActive is replaced by a new
        /// login; exactly 10 minutes still counts as active.
        /// </summary>
        private const int InactiveMinutesDuration = 10;
        private readonly IZusProxyConfiguration _proxyConfiguration;
        private readonly IZlaSessionStorage _sessionStorage;
        private readonly ISignatureProvider _signatureProvider;
        public X509Certificate2 Certificate { get; private set; }
        /// <summary>
        /// The initial count of 1 makes the check and create steps in GetOrCreateSessionData run
        /// one caller at a time.
        /// </summary>
        private readonly SemaphoreSlim _startSemaphore = new SemaphoreSlim(1);


        /// <summary>
        /// The provider given to the constructor, if any; otherwise one signing with the
        /// certificate of the last login.
        /// </summary>
        public ISignatureProvider CreateSignatureProvider()
            => _signatureProvider ?? new SoapSignatureProvider(Certificate);

        public IZusProxyProvider CreateProxyProvider()
            => new ZusProxyProvider(_proxyConfiguration);

        private SessionApi CreateSessionApi()
            => new SessionApi(this);

        public ZlaSession(IZusProxyConfiguration proxyConfiguration, IZlaSessionStorage sessionStorage)
        {
            _proxyConfiguration = proxyConfiguration;
            _sessionStorage = sessionStorage;
        }

        /// <summary>
        /// A provider given here takes precedence over Certificate in CreateSignatureProvider.
        /// </summary>
        public ZlaSession(IZusProxyConfiguration proxyConfiguration, IZlaSessionStorage sessionStorage,
            ISignatureProvider signatureProvider) : this(proxyConfiguration, sessionStorage)
        {
            _signatureProvider = signatureProvider;
        }

        public ZlaSessionData GetSessionData()
            => _sessionStorage.Get();

        /// <summary>
        /// Without arguments, it reuses Certificate from the previous login attempt; before any
        /// login, that is null.
        /// </summary>
        public ZlaSessionData AssureSession(X509Certificate2 certificate = null, string login = null)
        {
            return GetOrCreateSessionData(certificate ?? Certificate, login);
        }

        private ZlaSessionData GetOrCreateSessionData(X509Certificate2 certificate, string login = null)
        {
            _startSemaphore.Wait();
            try
            {
                var data = _sessionStorage.Get();                

                // ValidateAndProlongSession reads storage itself; data is used here only to carry
                // over the previous login name.
                if (!ValidateAndProlongSession(data))
                {
                    return CreateSession(
                        certificate ?? Certificate,
                        login ?? data?.Login
                    );
                }

                return data;
            }
            finally
            {
                // The release is in finally, so an exception during login does not leave the
                // semaphore held.
                _startSemaphore.Release();
            }
        }

		/// <summary>
		/// Only clears storage, so the next AssureSession performs a fresh login.
		/// </summary>
		public void NotifySessionError()
		{
			_sessionStorage.Clear();
		}

        private ZlaSessionData CreateSession(X509Certificate2 certificate, string login)
        {
            // Certificate is set before the login call, so it holds this attempt's certificate
            // even when login returns no session.
            Certificate = certificate;
            var sessionId = CreateSessionApi().LoginWithCertificate();
            // An empty session id returns null and leaves storage unchanged.
            if (string.IsNullOrEmpty(sessionId))
                return null;
            var physician = GetPhysician(sessionId);
            var data = new ZlaSessionData(login, sessionId, physician);
            _sessionStorage.Set(data);

            return data;
        }

        private ZlaPhysicianDetailsDto GetPhysician(string sessionId)
        {
            var hintsApi = new HintsApi(this, false);
            return hintsApi.GetPhysician(sessionId);
        }

        /// <summary>
        /// Returns false when nothing is stored or the last activity is too old; for example,
        /// LastActive 11 minutes ago gives 11 &gt; 10. Otherwise it stores a copy with LastActive
        /// reset to now, which is how each use prolongs the session.
        /// </summary>
        private bool ValidateAndProlongSession(ZlaSessionData data)
        {
            var storedData = _sessionStorage.Get();

            if (string.IsNullOrEmpty(storedData?.SessionId))
                return false;

            if (DateTime.UtcNow.Subtract(storedData.LastActive).TotalMinutes > InactiveMinutesDuration)
                return false;

            _sessionStorage.Set(new ZlaSessionData(storedData));
            return true;
        }

        public void Flush()
        {
            var data = _sessionStorage.Get();

            // Logs out only when a session id is stored; storage is cleared after Logout returns,
            // so a throwing Logout leaves the data in place.
            if (!string.IsNullOrEmpty(data?.SessionId))
            {
                CreateSessionApi().Logout(data.SessionId);
                _sessionStorage.Clear();
            }
        }
    }
}
