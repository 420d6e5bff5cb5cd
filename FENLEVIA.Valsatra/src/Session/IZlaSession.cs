/*
 * Session contract that holds a certificate, creates signature and proxy providers and returns
 * session data; AssureSession takes an optional certificate and login, while NotifySessionError
 * and Flush return nothing.
 */
using System.Security.Cryptography.X509Certificates;
using FENLEVIA.Valsatra.Infrastructure;
using FENLEVIA.Valsatra.Interfaces;

namespace FENLEVIA.Valsatra.Session
{
    public interface IZlaSession
    {
        X509Certificate2 Certificate { get; }

        ISignatureProvider CreateSignatureProvider();

        IZusProxyProvider CreateProxyProvider();

        ZlaSessionData GetSessionData();

        ZlaSessionData AssureSession(X509Certificate2 certificate = null, string login = null);

        void NotifySessionError();

        void Flush();
    }
}
