using FENLEVIA.Valsatra.Session;

namespace FENLEVIA.Valsatra.Api
{
    /// <summary>
    /// Reads the session id for each call: with assureSession it opens or prolongs the session
    /// first, otherwise it takes the stored one as it is.
    /// </summary>
    public abstract class BaseValsatraSessionAwareApi : BaseValsatraApi
    {
        private readonly bool _assureSession;

        protected BaseValsatraSessionAwareApi(IZlaSession session, bool assureSession)
            : base(session)
        {
            _assureSession = assureSession;
        }

        protected string SessionId => _assureSession
            ? _session.AssureSession()?.SessionId
            : _session.GetSessionData()?.SessionId;
    }
}
