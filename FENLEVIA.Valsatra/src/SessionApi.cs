/*
 * Opens a service session by signing a statement fetched from the service, checking that signature
 * locally and logging in with the certificate method; it also checks a session through ClaimsApi
 * and ends a session by id.
 */
using FENLEVIA.Valsatra.Api;
using FENLEVIA.Valsatra.GeneratedProxies._2019_09_20;
using FENLEVIA.Valsatra.Session;
using FENLEVIA.Signature.XadesBes;

namespace FENLEVIA.Valsatra
{
    public class SessionApi : BaseValsatraApi
    {
        public SessionApi(IZlaSession session) : base(session) { }

        public string LoginWithCertificate()
        {
            // Requesting data to sign
            string dataToSign = InvokeProxy(p => p.pobierzOswiadczenie());

            // Signing it
            string signed = Sign(dataToSign);

            // Verify signature validity, reject if failure
            var validator = new XadesBesXmlCertificateSignatureValidator();
            // If the signature fails local verification, the method returns null and never calls
            // the login operation, so callers must treat null as a failed login.
            if (!validator.VerifyXml(signed, false))
                return null;

            // Set up front because the compiler does not count the out assignment inside the
            // lambda, and res is read after the call.
            docTypeRef_Rezultat res = null;

            // Logging in
            var sessionId = InvokeProxy(
                p => p.zalogujPodpisem(signed, MetodaUwierzytelnienia.certyfikat, null, out res));

            // Check is it was successful, return newly created session id
            return HandleResponse(sessionId, res);
        }

        public bool ValidateSession(string sessionId)
        {
            var api = new ClaimsApi(_session);
            var claims = api.CheckPermissions(null);
            // A null claims result and a Checked value of false both give false.
            return claims?.Checked == true;
        }

        public void Logout(string sessionId)
        {
            var res = InvokeProxy(p => p.usunSesje(sessionId));
            CheckResponseResult(res);
        }
    }
}
